/*
 * Highlights the control mode stored under the "Controls" preference, and its button methods
 * switch the highlight and save 0 or 1.
 */
using UnityEngine;

public class ControlmodeInMenu : MonoBehaviour
{
	public GameObject highlight1;
	public GameObject highlight2;


	// Use this for initialization
	void Start ()
	{
		// An unset key reads as 0, so it selects the first highlight.
		if(PlayerPrefs.GetInt("Controls") == 1)
		{
			highlight1.SetActive(false);
			highlight2.SetActive(true);
		}
		else
		{
			highlight1.SetActive(true);
			highlight2.SetActive(false);
		}
	}

	public void Accccc()
	{
		highlight1.SetActive(true);
		highlight2.SetActive(false);
		PlayerPrefs.SetInt("Controls", 0);
	}

	public void AcccccJoystick()
	{
		highlight1.SetActive(false);
		highlight2.SetActive(true);
		PlayerPrefs.SetInt("Controls", 1);
	}
}

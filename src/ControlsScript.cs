/*
 * Shows or hides the on-screen joystick from the stored "Controls" preference, and button methods
 * switch modes by saving 0 or 1.
 */
using UnityEngine;

public class ControlsScript : MonoBehaviour
{
	public GameObject joystickObject;

	// Use this for initialization
	void Start ()
	{
		if(PlayerPrefs.GetInt("Controls") == 1)
		{
			joystickObject.SetActive(true);
		}
		else
		{
			joystickObject.SetActive(false);
		}
	}

	public void Accccc()
	{
		// Needs an AeroplaneUserControl2Axis in the scene, or the lookup returns null.
		FindObjectOfType<AeroplaneUserControl2Axis>().InitControls();
		joystickObject.SetActive(false);
		PlayerPrefs.SetInt("Controls", 0);
	}

	public void AcccccJoystick()
	{
		PlayerPrefs.SetInt("Controls", 1);
		joystickObject.SetActive(true);
	}
}

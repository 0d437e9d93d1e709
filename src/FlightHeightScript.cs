/*
 * Each frame moves a height marker with the player's y position and prints the derived height,
 * pinning the marker to the bar ends.
 */
using UnityEngine;
using UnityEngine.UI;

public class FlightHeightScript : MonoBehaviour
{
	private float h_pos = 0;
	public Text height_label;
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		transform.localPosition = new Vector3(-85f,(GlovalScripts.player_pos.y+80)*200/880-100, 0);
		// Example: y = 360 gives (440*200/880 - 100) = 0 offset, so label (0+100)*5 = 500.
		height_label.text = Mathf.FloorToInt(((GlovalScripts.player_pos.y+80)*200/880-100+100)*5).ToString();
		// Below 60 or above 1000 the marker stays at -100 or 100.
		if(Mathf.FloorToInt(((GlovalScripts.player_pos.y+80)*200/880-100+100)*5) < 60)
		{
			transform.localPosition = new Vector3(-85f, -100, 0);
		}
		else if(Mathf.FloorToInt(((GlovalScripts.player_pos.y+80)*200/880-100+100)*5) > 1000)
		{
			transform.localPosition = new Vector3(-85f, 100, 0);
		}
	}
}

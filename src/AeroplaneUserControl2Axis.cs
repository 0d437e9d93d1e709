using UnityEngine;


[RequireComponent(typeof (AeroplaneController))]
public class AeroplaneUserControl2Axis : MonoBehaviour
{
	public UnityEngine.UI.Text accel;
	private AeroplaneController aeroplane;
	Vector3 curAc = Vector3.zero;

	private Vector3 initaccval;

	private bool tilte_up_flag;
	public bool auto_mode;
	private float start_height;

	public float maxRollAngle = 80;
	public float maxPitchAngle = 80;

	public void InitControls()
	{
		initaccval = Input.acceleration;
		// The neutral pose is level sideways with y at -0.5, keeping the current z reading.
		initaccval = new Vector3(0f,-0.5f,Input.acceleration.z); 

	}

	private void Awake()
	{
		aeroplane = GetComponent<AeroplaneController>();
	}
	private void Start()
	{


		if(PlayerPrefs.GetInt("Controls")==0){ //Tilt

			InitControls();
			
		}
		else if(PlayerPrefs.GetInt("Controls")==1){ //Touch
			initaccval = new Vector3(ControlFreak2.CF2Input.GetAxis("Horizontal"),ControlFreak2.CF2Input.GetAxis("Vertical"),0) ;
		}

		GlovalScripts.gv_auto_mode_flag=false;
		// The plane has taken off once it climbs above the height it starts at.
		start_height = transform.position.y;
		GlovalScripts.takeoff_flag = false;


	}

	private void FixedUpdate()
	{
		accel.text = initaccval.ToString();
		
		
		if(GlovalScripts.gv_zoom_flag) {
			
			
			if(PlayerPrefs.GetInt("Controls")==0){ //Tilt
				// Vector3.Lerp clamps t to 1. With a 0.02 s step, zoomed input moves 20% of the
				// way per step instead of 60%, so it responds more slowly.
				curAc = Vector3.Lerp(curAc, Input.acceleration - initaccval, Time.deltaTime* 10f);
				
			}
			else if(PlayerPrefs.GetInt("Controls")==1){ //Touch
				curAc = Vector3.Lerp(curAc, new Vector3(ControlFreak2.CF2Input.GetAxis("Horizontal"),ControlFreak2.CF2Input.GetAxis("Vertical"),0), Time.deltaTime* 10f);
				
			}
		}
		else {
			
			
			if(PlayerPrefs.GetInt("Controls")==0){ //Tilt
				curAc = Vector3.Lerp(curAc, Input.acceleration - initaccval, Time.deltaTime* 30f);
				
			}
			else if(PlayerPrefs.GetInt("Controls")==1){ //Touch
				curAc = Vector3.Lerp(curAc, new Vector3(ControlFreak2.CF2Input.GetAxis("Horizontal"),ControlFreak2.CF2Input.GetAxis("Vertical"),0), Time.deltaTime* 30f);
				
			}
		}
		
		//at the editor,it has to be moved by the keyboard, so assign it to curAc.
		if (Application.isEditor){
			// In the editor the raw stick or keyboard axes replace the smoothed value each step.
			curAc.x = ControlFreak2.CF2Input.GetAxis("Horizontal");
			curAc.y = ControlFreak2.CF2Input.GetAxis("Vertical");
		}
		
		//clamp the value
		float roll;
		float pitch;
		
		// The shared inputs stay within -1..1 before the 1.5 and 2 gains below.
		roll = Mathf.Clamp(((curAc.x * 1f)), -1f, 1f);
		pitch = Mathf.Clamp(((curAc.y * 1f)), -1f, 1f);
		
		GlovalScripts.inp_X=roll;
		GlovalScripts.inp_Y=pitch;
		
		
		GlovalScripts.player_height_val =  transform.position.y;
		GlovalScripts.player_pos = transform.position;
		if (transform.position.y > start_height) GlovalScripts.takeoff_flag = true;

		bool flag;
		flag=true;
		if(flag){
			
			float roll2;
			float pitch2;
			
			roll2 = roll * 1.5f;
			pitch2 = pitch * 2f;

			bool throttleup;
			throttleup=false;
			float throttle;
			
			throttle = throttleup ? -1: 1;

			AdjustInputForMobileControls(ref roll2, ref pitch2, ref throttle);
			aeroplane.Move(roll2, pitch2, 0, throttle, throttleup);

		}else{	//not used (used when you use buttons for  changing forward/backward(up/down) rotation)

			float roll2;
			float pitch2;
			bool throttleup;
			float throttle;

			roll2 = ControlFreak2.CF2Input.GetAxis("Horizontal") * 1.0f  * 1.5f;
			pitch2 = ControlFreak2.CF2Input.GetAxis("Vertical") * 1.0f *   2;

			throttleup=false;
			
			throttle = throttleup ? -1: 1;

			if (!GlovalScripts.gv_auto_mode_flag){

				AdjustInputForMobileControls(ref roll2, ref pitch2, ref throttle);
				aeroplane.Move(roll2, pitch2, 0, throttle, throttleup);
			}
		}

	}

	private void AdjustInputForMobileControls(ref float roll, ref float pitch, ref float throttle)
	{

		// because mobile tilt is like a global acceleration, we have to calculate it differently as a force vector rather than
		// a rotation acceleration.

		// the angles we need to hold the device at to fly in each direction. (up/down = forward/back (relative to the device), left/right = left/right)
		
		float rollAngle = roll * maxRollAngle * Mathf.Deg2Rad;
		// Pitch 1 after the doubling is 2 * 80 degrees, about 2.79 radians.
		float pitchAngle = pitch * maxPitchAngle * Mathf.Deg2Rad;

		// Steers by the gap between the held angle and the plane's angle, both in radians, so a
		// gap past about 57 degrees saturates at ±1.
		roll = Mathf.Clamp(rollAngle - aeroplane.RollAngle , -1, 1);
		pitch = Mathf.Clamp(pitchAngle - aeroplane.PitchAngle, -1, 1);
		// Maps throttle from -1..1 to 0..1 (1 gives 1, -1 gives 0); subtracting the plane's
		// current throttle turns it into a change request.
		float thrnum = ((throttle * 0.5f) + 0.5f);
		throttle = Mathf.Clamp(thrnum - aeroplane.Throttle, -1, 1);

	}
}

/*
 * Turns a horizontal swipe into a roll manoeuvre through static flags on GlovalScripts.
 * Skill_Drag_Int_Func stores the pointer x on press, and Skill_Drag_Out_Func compares it on
 * release to choose the direction and start the skill. While takeoff_flag holds, Update eases the
 * object sideways and back while rolling it.
 */
using UnityEngine;
using ControlFreak2;


public class joyRotationSkillScript:MonoBehaviour {


	private float lpos_x;
	private float rot_Z;
	private float lpos_z=6f;
	private float skill_val=1f;	
	private float drag_Start_Value;
	private float drag_End_Value;
	private bool first_flag;
	public UnityEngine.UI.Image skill_sprite;
	private bool minuse_flag;
	public GameObject ft_plane;
	public GameObject sd_plane;
	public GameObject plane_3;
	public GameObject plane_4;
	public GameObject plane_5;	

	void Start () {
	}

	public void Skill_Drag_Int_Func ( ) {
		drag_Start_Value = CF2Input.mousePosition.x;
	}

	/// <summary>
	/// Must follow Skill_Drag_Int_Func, since it compares against the x stored there; equal
	/// positions take the else branch and count as a left roll.
	/// </summary>
	public void Skill_Drag_Out_Func ( ) {
		drag_End_Value = CF2Input.mousePosition.x;
		if (!GlovalScripts.ChangRuck_Aular_flag) {
			if (drag_Start_Value < drag_End_Value) {
				if (!minuse_flag) {
					GlovalScripts.rot_skill_LR_flag = true;
					GlovalScripts.first_flag = true;
					GlovalScripts.skill_rot_start_flag = true;
				}
			} else {
				if (!minuse_flag) {
					GlovalScripts.first_flag = true;				
					GlovalScripts.rot_skill_LR_flag = false;
					GlovalScripts.skill_rot_start_flag = true;			
				}
			}
		}
	}
		

	void Update () {
		// player_jalong_flag is false only while local x lies strictly between -1 and 1, so it
		// stays true during the sideways offset.
		if (transform.localPosition.x < 1) {
			if (transform.localPosition.x > -1) {
				GlovalScripts.player_jalong_flag = false;
			} else {
				GlovalScripts.player_jalong_flag = true;
			}
		} else {
			GlovalScripts.player_jalong_flag = true;		
		}
		
		if (GlovalScripts.skill_rot_start_flag) {
			if (GlovalScripts.takeoff_flag) {
				if (GlovalScripts.rot_skill_LR_flag) {
					if (GlovalScripts.first_flag) {
						lpos_x = Mathf.Lerp (lpos_x, 30, Time.deltaTime * 2f);
						lpos_z = Mathf.Lerp (lpos_z, 40, Time.deltaTime * 2f);
						rot_Z = Mathf.Lerp (rot_Z, 400, Time.deltaTime * 2f);
					} else {
						lpos_x = Mathf.Lerp (lpos_x, 0, Time.deltaTime * 5f);
						lpos_z = Mathf.Lerp (lpos_z, 6, Time.deltaTime * 5f);
						rot_Z = Mathf.Lerp (rot_Z, 0, Time.deltaTime * 4f);
					}
					// The lerp only approaches 40, so the outward phase ends once z passes 38;
					// after that, each frame eases back toward x 0, z 6 and roll 0.
					if (lpos_z > 38) {
						GlovalScripts.first_flag = false;
					}
				} else {
					if (GlovalScripts.first_flag) {
						lpos_x = Mathf.Lerp (lpos_x, -30, Time.deltaTime * 2f);
						lpos_z = Mathf.Lerp (lpos_z, 40, Time.deltaTime * 2f);
						rot_Z = Mathf.Lerp (rot_Z, -400, Time.deltaTime * 2f);
					} else {
						lpos_x = Mathf.Lerp (lpos_x, 0, Time.deltaTime * 5f);
						lpos_z = Mathf.Lerp (lpos_z, 6, Time.deltaTime * 5f);
						rot_Z = Mathf.Lerp (rot_Z, 0, Time.deltaTime * 4f);
					}
					if (lpos_z > 38) {
						GlovalScripts.first_flag = false;
					}
				}
				transform.localPosition = new Vector3 (lpos_x, transform.localPosition.y, lpos_z);
				transform.localRotation = Quaternion.Euler (transform.localEulerAngles.x, transform.localEulerAngles.y, rot_Z);
			}
		}
	}
}

using UnityEngine;

/// <summary>
/// The game's shared state. The fields are static, so they keep their values across scene loads.
/// </summary>
public class GlovalScripts
{
	public static int gv_level_Index;
	public static int gv_stage_val;
	public static int gv_plane_Index;
	public static Vector3 player_pos;
	public static float inp_X;
	public static float inp_Y;
	public static float player_height_val;
	public static bool gv_auto_mode_flag;
	public static bool gv_zoom_flag;
	public static bool time_dead_flag;
	public static bool start_brifing_flag;
	public static bool brifing_end_flag;
	public static bool takeoff_flag;
	public static bool return_base_flag;
	public static bool level_success_flag;
	public static bool bomb_Instance_flag;
	public static bool rocket_Instance_flag;
	public static bool ChangRuck_Aular_flag;
	public static bool rot_skill_LR_flag;
	public static bool first_flag;
	public static bool skill_rot_start_flag;
	public static bool player_jalong_flag;
}

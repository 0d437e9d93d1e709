/*
 * Sets up a mission scene from the stage and level values kept in static GlovalScripts fields,
 * then runs the briefing, landing and timed-win sequence frame by frame. Start reads gv_stage_val
 * and gv_level_Index once. From them it switches on the player plane, terrain and enemy objects,
 * picks the skybox, fog colour and rain, and writes the mission text. Update then counts the
 * shared b_time down: while the opening briefing runs, the briefing object stays on and the window
 * panel stays off. When the countdown expires, radar_once_flag makes the next frame call
 * change_maincamera_func, which swaps to the main camera and sets brifing_end_flag. When
 * return_base_flag turns on, the same countdown and camera switch are reused for an 8 second
 * landing sequence, and two levels set level_success_flag once a 600 second timer runs out.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;

/// <summary>
/// Drives one mission scene. Every inspector reference that a stage or level touches must be
/// assigned, because Start and Update call SetActive on the references directly.
/// </summary>
public class GameLogicScript : MonoBehaviour {
    public GameObject maincamera;
    public GameObject window_panel;
    /// <summary>
    /// Must hold at least two elements, because Start only ever activates element 1, whatever plane
    /// index in 0 to 15 it sees.
    /// </summary>
    public GameObject[] selected_planes;
    public GameObject ice_start_Obj;
    public GameObject island_obj;
    public GameObject ice_obj;
    public GameObject stone_obj;
    public GameObject stone_obj_start;
    public GameObject desert_land_obj;
    public GameObject desert_apart;
    public GameObject hangu_two;
    public GameObject land_mt2;
    public GameObject ussa_area_obj;
    public GameObject hangu_Obj;
    public GameObject raidar;
    public GameObject island_ICE;
    public GameObject spawner_Obj;
    public GameObject snow_paticle;    
    public GameObject desert_start_Obj;
    public GameObject desert_enemy_base;
    public GameObject ussa_obj_ussa;
    public GameObject ussa_obj_start;
    /// <summary>
    /// Skybox materials that Start assigns to RenderSettings.skybox. A stage and level combination
    /// with no matching branch leaves the scene's saved skybox in place.
    /// </summary>
    public Material bright_sky;
    public Material cloud_sky;
    public Material night_sky;
    public Material begin_day_sky;

    /// <summary>
    /// False while the opening briefing countdown runs. Update's second countdown block only runs
    /// while this is false, and both the end of that countdown and change_maincamera_func set it
    /// true.
    /// </summary>
    private bool brifing_flag = false;
    private bool brifing_time_flag = false;
    /// <summary>
    /// Shared countdown in seconds. It starts at 12 for the opening briefing, is set to 5 when a
    /// countdown ends, and is set to 8 when the return-to-base sequence starts.
    /// </summary>
    private float b_time = 12.0f;
    /// <summary>
    /// Decremented from the very first Update, briefing included, so the timed levels succeed 600
    /// seconds of scaled time after the scene starts, not after the briefing ends.
    /// </summary>
    private float levelTime = 600f;
    /// <summary>
    /// Set on the frame a countdown ends and consumed at the top of the next Update, so the camera
    /// switch happens exactly once per countdown.
    /// </summary>
    private bool radar_once_flag;
    private bool known_flag = false;
    /// <summary>
    /// Starts at 0, so in stage 0 level 0 the first frame after known_flag is set drives it below
    /// zero and black_sprite is hidden at once. It is then set to 5, so a later known_flag, as
    /// after landing, waits about five seconds.
    /// </summary>
    private float known_show_time = 0;

    public GameObject b_Obj;
    public GameObject brifing_Camera;
    public GameObject light_obj;
    public GameObject enemy_count_label;
    public Text timeUILabel;
    public Text brifing_label;
    public GameObject known_fire0;
    public GameObject known_fire1;
    public GameObject known_fire2;
    public GameObject known_fire3;
    public GameObject black_sprite;
    public GameObject up_riruk_show_sprite;
    public GameObject rain_obj;
    public GameObject green_left;
    public GameObject green_right;
    public Image bomb_bttn_sprite;
    public Image rocket_bttn_sprite;
    public GameObject[] hanguo_tank;
    public GameObject hanguo_start_ussa_Obj;
    public GameObject hanguo_base_Obj;
    public GameObject[] desert_base_1_enemy;
    public GameObject ussa_riruck;
    public GameObject ussa_chang;


    /// <summary>
    /// Nothing in this class clears it, so the landing sequence can start at most once per load of
    /// the scene.
    /// </summary>
    private bool once_bool_flag;
    /// <summary>
    /// True while the 8 second landing countdown in Update is running.
    /// </summary>
    private bool land_flag;
    /// <summary>
    /// Shown once takeoff_flag is seen; nothing here hides it again.
    /// </summary>
    public GameObject right_button;


    void Awake(){
        // Capping the frame rate changes how often Update's countdowns run but not their length,
        // since each one subtracts Time.deltaTime.
        Application.targetFrameRate=60;



        // The saved volume is read as an int with a default of 1, so unless another value was
        // stored the listener is either muted (0) or at full volume (1). The int is converted to
        // the float that AudioListener.volume takes.
        AudioListener.volume =PlayerPrefs.GetInt ("Volume", 1);
    }

	// Use this for initialization
	void Start () {
       
        // Static fields keep their values across scene loads, so these flags are cleared here to
        // give the mission a fresh start.
        GlovalScripts.time_dead_flag = false;
        GlovalScripts.start_brifing_flag = false;
        // The plane index is copied from the level index, so the chain below follows the level.
        // Each branch for 0 to 15 activates selected_planes[1], and an index of 16 or more
        // activates no plane at all.
        GlovalScripts.gv_plane_Index = GlovalScripts.gv_level_Index;
       
      if (GlovalScripts.gv_plane_Index == 0)
        {
          

            selected_planes[1].gameObject.SetActive(true);


        }
        else if (GlovalScripts.gv_plane_Index == 1)
        {
           

            selected_planes[1].gameObject.SetActive(true);

        }
        else if (GlovalScripts.gv_plane_Index == 2)
        {
           
            selected_planes[1].gameObject.SetActive(true);

        }
        else if (GlovalScripts.gv_plane_Index == 3)
        {

            selected_planes[1].gameObject.SetActive(true);

        }
        else if (GlovalScripts.gv_plane_Index == 4)
        {

            selected_planes[1].gameObject.SetActive(true);

        }
        else if (GlovalScripts.gv_plane_Index == 5)
        {
            
            selected_planes[1].gameObject.SetActive(true);

        }
        else if (GlovalScripts.gv_plane_Index == 6)
        {
           
            selected_planes[1].gameObject.SetActive(true);

        }
        else if (GlovalScripts.gv_plane_Index == 7)
        {
            
            selected_planes[1].gameObject.SetActive(true);
        }
        else if (GlovalScripts.gv_plane_Index == 8)
        {
            
            selected_planes[1].gameObject.SetActive(true);

        }
        else if (GlovalScripts.gv_plane_Index == 9)
        {
           
            selected_planes[1].gameObject.SetActive(true);

        }
        else if (GlovalScripts.gv_plane_Index == 10)
        {
           
            selected_planes[1].gameObject.SetActive(true);

        }
        else if (GlovalScripts.gv_plane_Index == 11)
        {
            
            selected_planes[1].gameObject.SetActive(true);

        }
        else if (GlovalScripts.gv_plane_Index == 12)
        {
           
            selected_planes[1].gameObject.SetActive(true);

        }
        else if (GlovalScripts.gv_plane_Index == 13)
        {
           
            selected_planes[1].gameObject.SetActive(true);

        }
        else if (GlovalScripts.gv_plane_Index == 14)
        {
           
            selected_planes[1].gameObject.SetActive(true);

        }
        else if (GlovalScripts.gv_plane_Index == 15)
        {
           
            selected_planes[1].gameObject.SetActive(true);

        }
       
        // Terrain setup. Stage 0 shows only the island. Stage 1 shows the island and snow
        // particles, plus ice in level 0. Stage 2 chooses per level. The stage 2 test is a
        // separate if, but stage values exclude each other, so only one block runs.
        if(GlovalScripts.gv_stage_val==0){
            island_obj.gameObject.SetActive(true);
        }
        else if(GlovalScripts.gv_stage_val==1){
            island_obj.gameObject.SetActive(true);
            // Ice is turned on only for the first level of stage 1; the other stage 1 levels keep
            // it as the scene saved it.
            if (GlovalScripts.gv_level_Index == 0)
            {
                ice_obj.gameObject.SetActive(true);
            }
            snow_paticle.gameObject.SetActive(true);
        }
        if (GlovalScripts.gv_stage_val == 2)
        {
            // Level 0 keeps the island and hides the desert. Levels 1 to 19 hide the island and
            // show either the stone terrain or the desert land, sometimes with desert_start_Obj,
            // desert_apart or the enemy base. Objects a branch does not name stay as the scene
            // saved them.
            if (GlovalScripts.gv_level_Index == 0)
            {
                island_obj.gameObject.SetActive(true);
                desert_land_obj.gameObject.SetActive(false);
            }
            else if (GlovalScripts.gv_level_Index == 1)
            {
                island_obj.gameObject.SetActive(false);
                desert_land_obj.gameObject.SetActive(true);
                desert_start_Obj.gameObject.SetActive(false);
                // Level 1 enables base enemies 0 to 2, while levels 13, 16 and 17 enable 0 to 4.
                // desert_base_1_enemy therefore needs at least five elements, or those levels
                // throw IndexOutOfRangeException.
                desert_enemy_base.gameObject.SetActive(true);
                desert_base_1_enemy[0].gameObject.SetActive(true);
                desert_base_1_enemy[1].gameObject.SetActive(true);
                desert_base_1_enemy[2].gameObject.SetActive(true);
            }
            else if (GlovalScripts.gv_level_Index == 2)
            {
                island_obj.gameObject.SetActive(false);
                stone_obj.gameObject.SetActive(true);
            }
            else if (GlovalScripts.gv_level_Index == 3)
            {
                island_obj.gameObject.SetActive(false);
                stone_obj.gameObject.SetActive(true);
            }
            else if (GlovalScripts.gv_level_Index == 4)
            {
                island_obj.gameObject.SetActive(false);
                stone_obj.gameObject.SetActive(true);
            }
            else if (GlovalScripts.gv_level_Index == 5)
            {
                island_obj.gameObject.SetActive(false);
                // Level 5 is the only desert level that turns desert_start_Obj on; the other
                // desert levels that mention it turn it off.
                desert_start_Obj.gameObject.SetActive(true);
                desert_land_obj.gameObject.SetActive(true);
            }
            else if (GlovalScripts.gv_level_Index == 6)
            {
                island_obj.gameObject.SetActive(false);
                desert_start_Obj.gameObject.SetActive(false);
                desert_land_obj.gameObject.SetActive(true);
                // Levels 6, 12 and 16 add desert_apart on top of the desert land.
                desert_apart.gameObject.SetActive(true);
            }
            else if (GlovalScripts.gv_level_Index == 7)
            {
                island_obj.gameObject.SetActive(false);
                desert_start_Obj.gameObject.SetActive(false);
                desert_land_obj.gameObject.SetActive(true);
            }
            else if (GlovalScripts.gv_level_Index == 8)
            {
                island_obj.gameObject.SetActive(false);
                stone_obj.gameObject.SetActive(true);
            }
            else if (GlovalScripts.gv_level_Index == 9)
            {
                island_obj.gameObject.SetActive(false);
                stone_obj.gameObject.SetActive(true);
            }
            else if (GlovalScripts.gv_level_Index == 10)
            {
                island_obj.gameObject.SetActive(false);
                stone_obj.gameObject.SetActive(true);
            }
            else if (GlovalScripts.gv_level_Index == 11)
            {
                island_obj.gameObject.SetActive(false);
                desert_start_Obj.gameObject.SetActive(false);
                desert_land_obj.gameObject.SetActive(true);
            }
            else if (GlovalScripts.gv_level_Index == 12)
            {
                island_obj.gameObject.SetActive(false);
                desert_start_Obj.gameObject.SetActive(false);
                desert_land_obj.gameObject.SetActive(true);
                desert_apart.gameObject.SetActive(true);
            }
            else if (GlovalScripts.gv_level_Index == 13)
            {
                island_obj.gameObject.SetActive(false);
                desert_land_obj.gameObject.SetActive(true);
                desert_start_Obj.gameObject.SetActive(false);
                desert_enemy_base.gameObject.SetActive(true);
                desert_base_1_enemy[0].gameObject.SetActive(true);
                desert_base_1_enemy[1].gameObject.SetActive(true);
                desert_base_1_enemy[2].gameObject.SetActive(true);
                desert_base_1_enemy[3].gameObject.SetActive(true);
                desert_base_1_enemy[4].gameObject.SetActive(true);
            }
            else if (GlovalScripts.gv_level_Index == 14)
            {
                island_obj.gameObject.SetActive(false);
                desert_land_obj.gameObject.SetActive(true);
            }
            else if (GlovalScripts.gv_level_Index == 15)
            {
                island_obj.gameObject.SetActive(false);
                stone_obj.gameObject.SetActive(true);
            }
            else if (GlovalScripts.gv_level_Index == 16)
            {
                island_obj.gameObject.SetActive(false);
                desert_start_Obj.gameObject.SetActive(false);
                desert_land_obj.gameObject.SetActive(true);
                desert_apart.gameObject.SetActive(true);
                // Level 16 combines the desert_apart layout with the full five-enemy base.
                desert_enemy_base.gameObject.SetActive(true);
                desert_base_1_enemy[0].gameObject.SetActive(true);
                desert_base_1_enemy[1].gameObject.SetActive(true);
                desert_base_1_enemy[2].gameObject.SetActive(true);
                desert_base_1_enemy[3].gameObject.SetActive(true);
                desert_base_1_enemy[4].gameObject.SetActive(true);
            }
            else if (GlovalScripts.gv_level_Index == 17)
            {
                island_obj.gameObject.SetActive(false);
                desert_land_obj.gameObject.SetActive(true);
                desert_start_Obj.gameObject.SetActive(false);
                desert_enemy_base.gameObject.SetActive(true);
                desert_base_1_enemy[0].gameObject.SetActive(true);
                desert_base_1_enemy[1].gameObject.SetActive(true);
                desert_base_1_enemy[2].gameObject.SetActive(true);
                desert_base_1_enemy[3].gameObject.SetActive(true);
                desert_base_1_enemy[4].gameObject.SetActive(true);
            }
            else if (GlovalScripts.gv_level_Index == 18)
            {
                island_obj.gameObject.SetActive(false);
                desert_start_Obj.gameObject.SetActive(false);
                desert_land_obj.gameObject.SetActive(true);
            }
            else if (GlovalScripts.gv_level_Index == 19)
            {
                island_obj.gameObject.SetActive(false);
                stone_obj.gameObject.SetActive(true);
            }

        }
        // The enemy counter is shown only in stage 0 level 5, which is also one of the two levels
        // that Update ends by timer.
        if (GlovalScripts.gv_stage_val == 0 && GlovalScripts.gv_level_Index == 5)
        {
            enemy_count_label.gameObject.SetActive(true);
        }
        // Stage 0 sky. The branches are tested in the order 0 to 13, then 16, 14, 18 and 19.
        // Levels 15 and 17, and any index not listed, fall through to the random choice at the
        // end.
        if (GlovalScripts.gv_stage_val == 0)
        {
            if (GlovalScripts.gv_level_Index == 0)
            {
                // Level 0 is the only stage 0 level that gets the bright sky.
                RenderSettings.skybox = bright_sky;
            }
            else if (GlovalScripts.gv_level_Index == 1)
            {
                RenderSettings.skybox = cloud_sky;
            }
            else if (GlovalScripts.gv_level_Index == 2)
            {
                RenderSettings.skybox = begin_day_sky;
            }
            else if (GlovalScripts.gv_level_Index == 3)
            {
                RenderSettings.skybox = begin_day_sky;
            }
            else if (GlovalScripts.gv_level_Index == 4)
            {
                RenderSettings.skybox = cloud_sky;

            }
            else if (GlovalScripts.gv_level_Index == 5)
            {
                RenderSettings.skybox = begin_day_sky;
            }
            else if (GlovalScripts.gv_level_Index == 6)
            {
                RenderSettings.skybox = cloud_sky;

            }
            else if (GlovalScripts.gv_level_Index == 7)
            {
                RenderSettings.skybox = begin_day_sky;
            }
            else if (GlovalScripts.gv_level_Index == 8)
            {
                RenderSettings.skybox = begin_day_sky;
            }
            else if (GlovalScripts.gv_level_Index == 9)
            {
                RenderSettings.skybox = cloud_sky;

            }
            else if (GlovalScripts.gv_level_Index == 10)
            {
                RenderSettings.skybox = begin_day_sky;
            }
            else if (GlovalScripts.gv_level_Index == 11)
            {
                RenderSettings.skybox = cloud_sky;
            }
            else if (GlovalScripts.gv_level_Index == 12)
            {
                RenderSettings.skybox = begin_day_sky;

            }
            else if (GlovalScripts.gv_level_Index == 13)
            {
                RenderSettings.skybox = cloud_sky;
            }
            else if (GlovalScripts.gv_level_Index == 16)
            {
                RenderSettings.skybox = begin_day_sky;

            }
            else if (GlovalScripts.gv_level_Index == 14)
            {
                RenderSettings.skybox = cloud_sky;
            }
            else if (GlovalScripts.gv_level_Index == 18)
            {
                RenderSettings.skybox = begin_day_sky;
            }
            else if (GlovalScripts.gv_level_Index == 19)
            {
                RenderSettings.skybox = cloud_sky;
            }
            else
            {
                // With int arguments, Random.Range excludes the upper bound, so l_val is 0, 1 or 2
                // with equal chance. Those give clouds, a day sky with light fog, or a night sky
                // with rain.
                int l_val = Random.Range(0, 3);
                if (l_val == 0)
                {
                    RenderSettings.skybox = cloud_sky;
                }
                else if (l_val == 1)
                {
                    RenderSettings.skybox = begin_day_sky;
                    // Each channel is divided by 256, for example 171/256 ≈ 0.668, 200/256 ≈ 0.781
                    // and 254/256 ≈ 0.992. Only the fog colour changes here; whether fog is drawn
                    // depends on the scene's render settings.
                    RenderSettings.fogColor = new Color(171 / 256f, 200 / 256f, 254 / 256f, 254 / 256f);
                }
                else if (l_val == 2)
                {
                    RenderSettings.skybox = night_sky;
                    rain_obj.gameObject.SetActive(true);
                }
            }
        }
        else if (GlovalScripts.gv_stage_val == 1)
        {
            // Stage 1 sky. Level 0, levels 10 to 17 and level 19 have no branch, so they keep the
            // scene's skybox and fog. Rain appears only in levels 3, 8 and 18.
            if (GlovalScripts.gv_level_Index == 1)
            {
                RenderSettings.skybox = begin_day_sky;
                RenderSettings.fogColor = new Color(171 / 256f, 200 / 256f, 254 / 256f, 254 / 256f);
            }
            else if (GlovalScripts.gv_level_Index == 2)
            {
                RenderSettings.skybox = bright_sky;

            }
            else if (GlovalScripts.gv_level_Index == 3)
            {
                RenderSettings.skybox = night_sky;
                // Dark fog uses 45/256 ≈ 0.176 in each colour channel with alpha 0, paired with
                // the night sky.
                RenderSettings.fogColor = new Color(45 / 256f, 45 / 256f, 45 / 256f, 0 / 256f);
                rain_obj.gameObject.SetActive(true);
            }
            else if (GlovalScripts.gv_level_Index == 4)
            {
                RenderSettings.skybox = begin_day_sky;
                RenderSettings.fogColor = new Color(171 / 256f, 200 / 256f, 254 / 256f, 254 / 256f);
            }
            else if (GlovalScripts.gv_level_Index == 5)
            {
                RenderSettings.skybox = begin_day_sky;
                RenderSettings.fogColor = new Color(171 / 256f, 200 / 256f, 254 / 256f, 254 / 256f);
                // Level 5 also hides stone_obj_start, so that level opens without that object.
                stone_obj_start.gameObject.SetActive(false);
            }
            else if (GlovalScripts.gv_level_Index == 6 )
            {
                RenderSettings.skybox = bright_sky;
            }
            else if (GlovalScripts.gv_level_Index == 7)
            {
                RenderSettings.skybox = bright_sky;
            }
            else if (GlovalScripts.gv_level_Index == 8)
            {
                RenderSettings.skybox = night_sky;
                RenderSettings.fogColor = new Color(45 / 256f, 45 / 256f, 45 / 256f, 0 / 256f);
                rain_obj.gameObject.SetActive(true);
            }
            else if (GlovalScripts.gv_level_Index == 9)
            {
                RenderSettings.skybox = cloud_sky;
            }
            else if (GlovalScripts.gv_level_Index == 18)
            {
                RenderSettings.skybox = night_sky;
                RenderSettings.fogColor = new Color(45 / 256f, 45 / 256f, 45 / 256f, 0 / 256f);
                rain_obj.gameObject.SetActive(true);
            }
        }
        else if (GlovalScripts.gv_stage_val == 2)
        {
            // Stage 2 sky. Level 0 has no branch. Every night-sky level (1, 3, 5, 8, 11, 15, 18)
            // uses the dark fog, and all of them except level 1 also turn on rain.
            if (GlovalScripts.gv_level_Index == 1)
            {
                RenderSettings.skybox = night_sky;
                RenderSettings.fogColor = new Color(45 / 256f, 45 / 256f, 45 / 256f, 0 / 256f);
            }
            else if (GlovalScripts.gv_level_Index == 2)
            {
                RenderSettings.skybox = begin_day_sky;
                RenderSettings.fogColor = new Color(171 / 256f, 200 / 256f, 254 / 256f, 254 / 256f);

            }
            else if (GlovalScripts.gv_level_Index == 3)
            {
                RenderSettings.skybox = night_sky;
                RenderSettings.fogColor = new Color(45 / 256f, 45 / 256f, 45 / 256f, 0 / 256f);
                rain_obj.gameObject.SetActive(true);
            }
            else if (GlovalScripts.gv_level_Index == 4)
            {
                RenderSettings.skybox = begin_day_sky;
                RenderSettings.fogColor = new Color(171 / 256f, 200 / 256f, 254 / 256f, 254 / 256f);

            }
            else if (GlovalScripts.gv_level_Index == 5)
            {
                RenderSettings.skybox = night_sky;
                RenderSettings.fogColor = new Color(45 / 256f, 45 / 256f, 45 / 256f, 0 / 256f);
                rain_obj.gameObject.SetActive(true);
            }
            else if (GlovalScripts.gv_level_Index == 6)
            {
                RenderSettings.skybox = bright_sky;
            }
            else if (GlovalScripts.gv_level_Index == 7)
            {
                RenderSettings.skybox = bright_sky;
            }
            else if (GlovalScripts.gv_level_Index == 8)
            {
                RenderSettings.skybox = night_sky;
                RenderSettings.fogColor = new Color(45 / 256f, 45 / 256f, 45 / 256f, 0 / 256f);
                rain_obj.gameObject.SetActive(true);
            }
            else if (GlovalScripts.gv_level_Index == 9)
            {
                RenderSettings.skybox = cloud_sky;
            }
            else if (GlovalScripts.gv_level_Index == 10)
            {
                RenderSettings.skybox = bright_sky;
            }
            else if (GlovalScripts.gv_level_Index == 11)
            {
                RenderSettings.skybox = night_sky;
                RenderSettings.fogColor = new Color(45 / 256f, 45 / 256f, 45 / 256f, 0 / 256f);
                rain_obj.gameObject.SetActive(true);
            }
            else if (GlovalScripts.gv_level_Index == 12)
            {
                RenderSettings.skybox = begin_day_sky;
                RenderSettings.fogColor = new Color(171 / 256f, 200 / 256f, 254 / 256f, 254 / 256f);
            }
            else if (GlovalScripts.gv_level_Index == 13)
            {
                RenderSettings.skybox = cloud_sky;
            }
            else if (GlovalScripts.gv_level_Index == 14)
            {
                RenderSettings.skybox = bright_sky;
            }
            else if (GlovalScripts.gv_level_Index == 15)
            {
                RenderSettings.skybox = night_sky;
                RenderSettings.fogColor = new Color(45 / 256f, 45 / 256f, 45 / 256f, 0 / 256f);
                rain_obj.gameObject.SetActive(true);
            }
            else if (GlovalScripts.gv_level_Index == 16)
            {
                RenderSettings.skybox = begin_day_sky;
                RenderSettings.fogColor = new Color(171 / 256f, 200 / 256f, 254 / 256f, 254 / 256f);
            }
            else if (GlovalScripts.gv_level_Index == 17)
            {
                RenderSettings.skybox = cloud_sky;
            }
            else if (GlovalScripts.gv_level_Index == 18)
            {
                RenderSettings.skybox = night_sky;
                RenderSettings.fogColor = new Color(45 / 256f, 45 / 256f, 45 / 256f, 0 / 256f);
                rain_obj.gameObject.SetActive(true);
            }
            else if (GlovalScripts.gv_level_Index == 19)
            {
                RenderSettings.skybox = bright_sky;
            }
        }
        if (GlovalScripts.gv_level_Index != 0)
        {
            // The panel is turned on for every level but 0. Update still hides it each frame while
            // brifing_flag is false, and change_maincamera_func shows it when the briefing ends,
            // so level 0 also ends up with it visible.
            window_panel.gameObject.SetActive(true);
        }
        
        // Starts the opening briefing. While brifing_flag is false, Update counts b_time down from
        // its initial 12 seconds.
        brifing_flag = false;
        // Mission text. The number shown is the index plus one, so level index 4 reads "Mission
        // 5". Stage 0 has text only for levels 0 to 14; for 15 to 19 the label keeps whatever text
        // the scene gave it.
        if (GlovalScripts.gv_stage_val == 0)
        {
            if (GlovalScripts.gv_level_Index == 0)
            {
                brifing_label.text = "Mission " + (GlovalScripts.gv_level_Index + 1) + "\n Turn on the engine, take off with high speed !\n destroy enemies !";
            }
            else if (GlovalScripts.gv_level_Index == 1)
            {
                brifing_label.text = "Mission " + (GlovalScripts.gv_level_Index + 1) + "\n Destroy one enemy Fighter Robot and a Static Robot !";
            }
            else if (GlovalScripts.gv_level_Index == 2)
            {
                brifing_label.text = "Mission " + (GlovalScripts.gv_level_Index + 1) + "\n Three enemy Robots crosses our Country Borders. Shoot them immediately !";
            }
            else if (GlovalScripts.gv_level_Index == 3)
            {
                brifing_label.text = "Mission " + (GlovalScripts.gv_level_Index + 1) + "\n Shoot down one Robots Detected already and one Ship is approching very fast !";
            }
            else if (GlovalScripts.gv_level_Index == 4)
            {
                brifing_label.text = "Mission " + (GlovalScripts.gv_level_Index + 1) + "\n Destroy Enemy Flying Robots which are Trying to Destroye our Base. Destroy them immediately !";
            }
            else if (GlovalScripts.gv_level_Index == 5)
            {
                brifing_label.text = "Mission " + (GlovalScripts.gv_level_Index + 1) + "\n Four Enemy Robots are Slowly approching towards our Base. Destroy them before they destroy our base on the Island !";
            }
            else if (GlovalScripts.gv_level_Index == 6)
            {
                brifing_label.text = "Mission " + (GlovalScripts.gv_level_Index + 1) + "\n A Static Robot and A war Ship is approaching Destroy them !";
            }
            else if (GlovalScripts.gv_level_Index == 7)
            {
                brifing_label.text = "Mission " + (GlovalScripts.gv_level_Index + 1) + "\n Two Fighter Robots are approching our base. Destroy them now and a War Ship !";
            }
            else if (GlovalScripts.gv_level_Index == 8)
            {
                brifing_label.text = "Mission " + (GlovalScripts.gv_level_Index + 1) + "\n Destroy Enemy three Fighter Robots which have already entered our Island and approching our Base and a War Ship !";
            }
            else if (GlovalScripts.gv_level_Index == 9)
            {
                brifing_label.text = "Mission " + (GlovalScripts.gv_level_Index + 1) + "\n Enemies are approching and this time they are coming with a ship carrying Robots. Immediatly Destroye all enemies and the Robot carrier Ship.!";
            }
            else if (GlovalScripts.gv_level_Index == 10)
            {
                brifing_label.text = "Mission " + (GlovalScripts.gv_level_Index + 1) + "\n We detected enemies entering our Island there are 2 Robots, 1 Ship and 2 Fighter Robot. Destroy all of them !";
            }
            else if (GlovalScripts.gv_level_Index == 11)
            {
                brifing_label.text = "Mission " + (GlovalScripts.gv_level_Index + 1) + "\n Destroy all Robots and 2 enemy warships !";
            }
            else if (GlovalScripts.gv_level_Index == 12)
            {
                brifing_label.text = "Mission " + (GlovalScripts.gv_level_Index + 1) + "\n Destroy 5 enemy Ships and 3 Fighter Robots !";
            }
            else if (GlovalScripts.gv_level_Index == 13)
            {
                brifing_label.text = "Mission " + (GlovalScripts.gv_level_Index + 1) + "\n Destroy 10 enemy Ships !";
            }
            else if (GlovalScripts.gv_level_Index == 14)
            {
                brifing_label.text = "Mission " + (GlovalScripts.gv_level_Index + 1) + "\n Destroy All Enemies !";
            }




        }
        else if (GlovalScripts.gv_stage_val == 1)
        {
            // Stage 1 has a briefing line for each level from 0 to 19.
            if (GlovalScripts.gv_level_Index == 0)
            {
                brifing_label.text = "Mission " + (GlovalScripts.gv_level_Index + 1) + "\n Destroy 2 enemy planes !";
            }
            else if (GlovalScripts.gv_level_Index == 1)
            {
                brifing_label.text = "Mission " + (GlovalScripts.gv_level_Index + 1) + "\n Destroy 1 enemy !";
            }
            else if (GlovalScripts.gv_level_Index == 2)
            {
                brifing_label.text = "Mission " + (GlovalScripts.gv_level_Index + 1) + "\n Destroy 5 enemy planes !";
                
            }
            else if (GlovalScripts.gv_level_Index == 3)
            {
                brifing_label.text = "Mission " + (GlovalScripts.gv_level_Index + 1) + "\n Destroy 2 enemys \n and 2 enemy planes !";
            }
            else if (GlovalScripts.gv_level_Index == 4)
            {
                brifing_label.text = "Mission " + (GlovalScripts.gv_level_Index + 1) + "\n Destroy 10 enemy planes !";
            }
            else if (GlovalScripts.gv_level_Index == 5)
            {
                brifing_label.text = "Mission " + (GlovalScripts.gv_level_Index + 1) + "\n Destroy 12 enemy planes !";
               
            }
            else if (GlovalScripts.gv_level_Index == 6)
            {
                brifing_label.text = "Mission " + (GlovalScripts.gv_level_Index + 1) + "\n Destroy 3 enemys \n and 3 enemy planes !";
            }
            else if (GlovalScripts.gv_level_Index == 7)
            {
                brifing_label.text = "Mission " + (GlovalScripts.gv_level_Index + 1) + "\n Destroy 15 enemy planes !";
            }
            else if (GlovalScripts.gv_level_Index == 8)
            {
                brifing_label.text = "Mission " + (GlovalScripts.gv_level_Index + 1) + "\n Destroy 5 enemys !";
            }
            else if (GlovalScripts.gv_level_Index == 9)
            {
                brifing_label.text = "Mission " + (GlovalScripts.gv_level_Index + 1) + "\n Destroy 5 enemys \n 4 enemy planes !";
            }
            else if (GlovalScripts.gv_level_Index == 10)
            {
                brifing_label.text = "Mission " + (GlovalScripts.gv_level_Index + 1) + "\n Destroy 16 enemy planes !";
            }
            else if (GlovalScripts.gv_level_Index == 11)
            {
                brifing_label.text = "Mission " + (GlovalScripts.gv_level_Index + 1) + "\n Destroy 6 enemys \n 5 enemy planes !";
            }
            else if (GlovalScripts.gv_level_Index == 12)
            {
                brifing_label.text = "Mission " + (GlovalScripts.gv_level_Index + 1) + "\n Destroy 18 enemy planes !";
            }
            else if (GlovalScripts.gv_level_Index == 13)
            {
                brifing_label.text = "Mission " + (GlovalScripts.gv_level_Index + 1) + "\n Destroy 5 enemys \n 5 enemy planes !";
            }
            else if (GlovalScripts.gv_level_Index == 14)
            {
                brifing_label.text = "Mission " + (GlovalScripts.gv_level_Index + 1) + "\n Destroy 3 enemy ships \n 5 enemy planes !";
            }
            else if (GlovalScripts.gv_level_Index == 15)
            {
                brifing_label.text = "Mission " + (GlovalScripts.gv_level_Index + 1) + "\n Destroy 20 enemy planes !";
            }
            else if (GlovalScripts.gv_level_Index == 16)
            {
                brifing_label.text = "Mission " + (GlovalScripts.gv_level_Index + 1) + "\n Destroy 7 enemys !";
            }
            else if (GlovalScripts.gv_level_Index == 17)
            {
                brifing_label.text = "Mission " + (GlovalScripts.gv_level_Index + 1) + "\n Destroy 5 enemy warships !";
            }
            else if (GlovalScripts.gv_level_Index == 18)
            {
                brifing_label.text = "Mission " + (GlovalScripts.gv_level_Index + 1) + "\n Destroy 22 enemy planes !";
            }
            else if (GlovalScripts.gv_level_Index == 19)
            {
                brifing_label.text = "Mission " + (GlovalScripts.gv_level_Index + 1) + "\n Destroy 24 enemy planes !";
            }
        }
        else if (GlovalScripts.gv_stage_val == 2)
        {
            // Stage 2 also has a briefing line for each level from 0 to 19.
            if (GlovalScripts.gv_level_Index == 0)
            {
                brifing_label.text = "Mission " + (GlovalScripts.gv_level_Index + 1) + "\n Destroy 8 enemy planes !";
            }
            else if (GlovalScripts.gv_level_Index == 1)
            {
                brifing_label.text = "Mission " + (GlovalScripts.gv_level_Index + 1) + "\n Destroy 3 enemys !";
            }
            else if (GlovalScripts.gv_level_Index == 2)
            {
                brifing_label.text = "Mission " + (GlovalScripts.gv_level_Index + 1) + "\n Destroy 10 enemy planes !";

            }
            else if (GlovalScripts.gv_level_Index == 3)
            {
                brifing_label.text = "Mission " + (GlovalScripts.gv_level_Index + 1) + "\n Destroy 12 enemy planes !";
            }
            else if (GlovalScripts.gv_level_Index == 4)
            {
                brifing_label.text = "Mission " + (GlovalScripts.gv_level_Index + 1) + "\n Destroy 14 enemy planes !";
            }
            else if (GlovalScripts.gv_level_Index == 5)
            {
                brifing_label.text = "Mission " + (GlovalScripts.gv_level_Index + 1) + "\n Destroy 15 enemy planes !";

            }
            else if (GlovalScripts.gv_level_Index == 6)
            {
                brifing_label.text = "Mission " + (GlovalScripts.gv_level_Index + 1) + "\n Destroy five enemies \n  6 planes !";
            }
            else if (GlovalScripts.gv_level_Index == 7)
            {
                brifing_label.text = "Mission " + (GlovalScripts.gv_level_Index + 1) + "\n Destroy 16 enemy planes !";
            }
            else if (GlovalScripts.gv_level_Index == 8)
            {
                brifing_label.text = "Mission " + (GlovalScripts.gv_level_Index + 1) + "\n Destroy 8 base \n 7 enemy planes !";
            }
            else if (GlovalScripts.gv_level_Index == 9)
            {
                brifing_label.text = "Mission " + (GlovalScripts.gv_level_Index + 1) + "\n Destroy 18 enemy planes !";
            }
            else if (GlovalScripts.gv_level_Index == 10)
            {
                brifing_label.text = "Mission " + (GlovalScripts.gv_level_Index + 1) + "\n Destroy 18 enemy planes !";
            }
            else if (GlovalScripts.gv_level_Index == 11)
            {
                brifing_label.text = "Mission " + (GlovalScripts.gv_level_Index + 1) + "\n Destroy 21 enemy planes !";
            }
            else if (GlovalScripts.gv_level_Index == 12)
            {
                brifing_label.text = "Mission " + (GlovalScripts.gv_level_Index + 1) + "\n Destroy 5 enemys \n and 5 enemy planes !";
            }
            else if (GlovalScripts.gv_level_Index == 13)
            {
                brifing_label.text = "Mission " + (GlovalScripts.gv_level_Index + 1) + "\n Destroy 5 enemys \n and 10 enemy planes !";
            }
            else if (GlovalScripts.gv_level_Index == 14)
            {
                brifing_label.text = "Mission " + (GlovalScripts.gv_level_Index + 1) + "\n Destroy 22 enemy planes !";
            }
            else if (GlovalScripts.gv_level_Index == 15)
            {
                brifing_label.text = "Mission " + (GlovalScripts.gv_level_Index + 1) + "\n Destroy 24 enemy planes !";
            }
            else if (GlovalScripts.gv_level_Index == 16)
            {
                brifing_label.text = "Mission " + (GlovalScripts.gv_level_Index + 1) + "\n Destroy 10 enemys !";
            }
            else if (GlovalScripts.gv_level_Index == 17)
            {
                brifing_label.text = "Mission " + (GlovalScripts.gv_level_Index + 1) + "\n Destroy 5 enemies \n and 10 enemy planes !";
            }
            else if (GlovalScripts.gv_level_Index == 18)
            {
                brifing_label.text = "Mission " + (GlovalScripts.gv_level_Index + 1) + "\n Destroy 26 enemy planes !";
            }
            else if (GlovalScripts.gv_level_Index == 19)
            {
                brifing_label.text = "Mission " + (GlovalScripts.gv_level_Index + 1) + "\n Destroy 30 enemy planes !";
            }
        }
    }
    /// <summary>
    /// The checks run in a fixed order each frame. The radar_once_flag check comes before both
    /// countdowns, so a countdown that ends on one frame switches the camera on the next frame.
    /// </summary>
    void Update()
    {
        if (GlovalScripts.takeoff_flag)
        {
            // Nothing here turns the button off, so it stays visible for the rest of the scene
            // once takeoff has been flagged.
            right_button.gameObject.SetActive(true);
        }
        if (GlovalScripts.return_base_flag)
        {
            // This runs every frame while the flag is set, so any other text written to the label
            // in the meantime is replaced on the following frame.
            brifing_label.text = " Mission Accomplished!\n Return to the Air Base !";
        }
        // once_bool_flag limits this to the first frame return_base_flag is seen. Without it,
        // b_time would be reset to 8 every frame and the landing countdown would never finish.
        if (GlovalScripts.return_base_flag && !once_bool_flag)
        {
            land_flag = true;
            once_bool_flag = true;
            b_time = 8.0f;
        }
        // These instance flags are only cleared here. Because of the else-if, at most one is
        // cleared per frame: if both are set, the bomb flag clears now and the rocket flag clears
        // on the next frame.
        if (GlovalScripts.bomb_Instance_flag)
        {

            GlovalScripts.bomb_Instance_flag = false;

        }
        else if (GlovalScripts.rocket_Instance_flag)
        {
            

            GlovalScripts.rocket_Instance_flag = false;


        }

        if (GlovalScripts.return_base_flag)
        {
            // This swap is reapplied every frame while returning to base, so another script that
            // re-enables ussa_riruck in that state is overridden.
            ussa_riruck.gameObject.SetActive(false);
            ussa_chang.gameObject.SetActive(true);
        }
      
        // Consumes the flag set at the end of either countdown. It swaps to the main camera and
        // tells other scripts through brifing_end_flag that the briefing view is over.
        if (radar_once_flag)
        {
            change_maincamera_func();
            radar_once_flag = false;
            GlovalScripts.brifing_end_flag = true;

        }

        // Landing countdown. b_time starts at 8, and b_Obj is shown once it drops below 5, about
        // three seconds in. Below 0, after about eight seconds, it raises the same flags as the
        // opening briefing, so the next frame's change_maincamera_func hides b_Obj and restores
        // the main camera.
        if (land_flag)
        {
            if (b_time < 5)
            {
                b_Obj.gameObject.SetActive(true);
            }
            b_time = b_time - Time.deltaTime;
            if (b_time < 0)
            {
                land_flag = false;
                known_flag = true;

                // The 5 stored here is not counted by either block afterwards, since land_flag is
                // now false and brifing_flag is already true.
                b_time = 5f;
                GlovalScripts.start_brifing_flag = true;

                radar_once_flag = true;



            }
        }
        // Opening briefing countdown. Enabling b_Obj and hiding window_panel every frame keeps
        // them in that state until the countdown ends. At 60 frames per second with a time scale
        // of 1, the 12 seconds take about 720 frames.
        if (!brifing_flag)
        {
            b_Obj.gameObject.SetActive(true);
            window_panel.gameObject.SetActive(false);
            b_time = b_time - Time.deltaTime;
            if (b_time < 0)
            {
                brifing_flag = true;
                known_flag = true;

                // If the landing sequence starts later, it replaces this value with 8.
                b_time = 5f;
                GlovalScripts.start_brifing_flag = true;

                radar_once_flag = true;

            }

        }

        // Only the first level of stage 0 uses known_flag to hide black_sprite. In other levels
        // known_flag is set but has no effect here.
        if (GlovalScripts.gv_stage_val == 0 && GlovalScripts.gv_level_Index == 0)
        {
            if (known_flag)
            {
                known_show_time = known_show_time - Time.deltaTime;
                if (known_show_time < 0)
                {
                    black_sprite.gameObject.SetActive(false);
                    known_flag = false;
                    known_show_time = 5;
                }
            }

        }
        // The timer is checked only for stage 0 level 5 and stage 1 level 0. Once it is below
        // zero, level_success_flag is set again on every later frame, and nothing here resets
        // levelTime.
        levelTime = levelTime - Time.deltaTime;
        if (GlovalScripts.gv_stage_val == 0)
        {
            if (GlovalScripts.gv_level_Index == 5)
            {
                if (levelTime < 0)
                {
                    GlovalScripts.level_success_flag = true;
                }
            }
        }
        else if (GlovalScripts.gv_stage_val == 1)
        {
            if (GlovalScripts.gv_level_Index == 0)
            {
                if (levelTime < 0)
                {
                    GlovalScripts.level_success_flag = true;
                }
            }
        }

    }
    /// <summary>
    /// Ends a briefing or landing view: it hides b_Obj and shows the main camera and window panel.
    /// Setting brifing_flag stops the opening countdown, and Time.timeScale = 1 makes scaled time,
    /// and so every countdown here, run at normal speed. It is public, so other scripts can end the
    /// briefing early through it.
    /// </summary>
    public void change_maincamera_func()
    {
        brifing_flag = true;
        b_Obj.gameObject.SetActive(false);
        maincamera.gameObject.SetActive(true);
        window_panel.gameObject.SetActive(true);

        brifing_flag = true;
        Time.timeScale = 1;
    }
  
}

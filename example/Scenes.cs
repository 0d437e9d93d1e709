/*
 * Builds the two scenes by hand. Register gives Host a builder for each build index and name, and
 * Host runs it when that scene loads. Each builder makes the object tree with Make, Press and
 * Label, adds the game's scripts, fills the fields they read and binds buttons straight to script
 * methods. Host starts no script while a builder runs, so every field is set before Awake and
 * OnEnable. Objects made with shown false stay inactive, and their scripts get neither call until
 * the object and its parents are active.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's part that Unity's scene files play: builds the menu (build index 0) and the mission
/// (build index 1) and wires each inspector field that a script reads. Plain objects stand for art,
/// cameras and terrain.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		// A load by name finds its scene through these names; a name that is not registered makes
		// Host's First throw.
		Host.AddScene(0, "Menu", BuildMenu);
		Host.AddScene(1, "Mission", BuildMission);
	}

	static void BuildMenu()
	{
		GameObject root = Make("Menu", null);
		MenuGUIManager menu = root.AddComponent<MenuGUIManager>();

		menu.LiveView = Make("LiveView", root);
		// Each button calls the bound MenuGUIManager method with no arguments.
		Press("Play", menu.LiveView, menu.MenuStartButton_Click);
		Press("Settings", menu.LiveView, menu.MenuSettingsButton_Click);
		Press("Quit", menu.LiveView, menu.MenuQuitButton_Click);
		Press("More", menu.LiveView, menu.MoreLink);
		Press("Rate", menu.LiveView, menu.RateLink);

		// MapView starts hidden, so LevelScreenManager gets Awake and OnEnable only once the view
		// is shown.
		menu.MapView = Make("MapView", root, false);
		LevelScreenManager levels = menu.MapView.AddComponent<LevelScreenManager>();
		levels.levelButtonObjs = new Button[15];
		for (int level = 1; level <= levels.levelButtonObjs.Length; level++)
		{
			// Copies the loop variable so each lambda keeps its own level. Without the copy, every
			// button would see the value left after the loop, 16.
			int chosen = level;
			// Level1 sits at index 0, and Level15 at index 14.
			levels.levelButtonObjs[level - 1] = Press("Level" + level, menu.MapView, () => menu.MenuLevelButton_Click(chosen));
		}
		Press("Back", menu.MapView, menu.MenuBackButton_Click);

		menu.SettingsPanel = Make("SettingsPanel", root, false);
		// SoundOn and SoundOff are both children of the Sound button, and both are made shown.
		GameObject sound = Press("Sound", menu.SettingsPanel, menu.SoundToggle).gameObject;
		menu.soundOn = Make("SoundOn", sound);
		menu.soundOff = Make("SoundOff", sound);
		Press("Back", menu.SettingsPanel, menu.MenuBackButton_Click);

		menu.QuitPanel = Make("QuitPanel", root, false);
		menu.QuitPanel.AddComponent<ShowNativeAds>();
		Press("Yes", menu.QuitPanel, menu.QuitApplication);
		Press("No", menu.QuitPanel, menu.MenuBackButton_Click);

		menu.LoadingPanel = Make("LoadingPanel", root, false);
		menu.loadingBar = Make("LoadingBar", menu.LoadingPanel).AddComponent<Image>();
		menu.loadingBar.fillAmount = 0f;

		menu.ControlPanel = Make("ControlPanel", root, false);
		ControlmodeInMenu mode = menu.ControlPanel.AddComponent<ControlmodeInMenu>();
		// Each highlight is a child of its own button, so hiding that button also hides the
		// highlight.
		mode.highlight1 = Make("TiltHighlight", Press("Tilt", menu.ControlPanel, mode.Accccc).gameObject);
		mode.highlight2 = Make("JoystickHighlight", Press("Joystick", menu.ControlPanel, mode.AcccccJoystick).gameObject);
		Press("Play", menu.ControlPanel, menu.PlayFromModes);
		// TypewriterEffectUI shares its object with the Hint Text component.
		Label("Hint", menu.ControlPanel, "Tilt the phone to fly, or steer with the joystick.").gameObject.AddComponent<TypewriterEffectUI>();

		// The Banner is a separate root, not under Menu, and BannerDisplay is set before Host
		// wakes it.
		Make("Banner", null).AddComponent<BannerHandler>().BannerDisplay = 1;
	}

	static void BuildMission()
	{
		GameLogicScript game = Make("Game", null).AddComponent<GameLogicScript>();
		// The materials are named, so Screen's sky line shows which of these a script has set.
		game.bright_sky = new Material("bright_sky");
		game.cloud_sky = new Material("cloud_sky");
		game.night_sky = new Material("night_sky");
		game.begin_day_sky = new Material("begin_day_sky");

		game.b_Obj = Make("Briefing", null);
		game.b_Obj.AddComponent<AdsShow>();
		game.brifing_label = Label("BriefingText", game.b_Obj, "");
		Press("Skip", game.b_Obj, game.change_maincamera_func);
		// MainCamera, LandingBase, the terrain, the weather, the player plane and the HUD start
		// inactive; nothing in this builder turns them on.
		game.maincamera = Make("MainCamera", null, false);
		game.black_sprite = Make("BlackSprite", null);
		game.ussa_riruck = Make("TakeOffBase", null);
		game.ussa_chang = Make("LandingBase", null, false);

		game.island_obj = Make("Island", null, false);
		game.ice_obj = Make("Ice", null, false);
		game.stone_obj = Make("Stone", null, false);
		game.stone_obj_start = Make("StoneStart", null, false);
		game.desert_land_obj = Make("DesertLand", null, false);
		game.desert_start_Obj = Make("DesertStart", null, false);
		game.desert_apart = Make("DesertApart", null, false);
		game.desert_enemy_base = Make("DesertEnemyBase", null, false);
		// The five enemies are hidden children of a hidden base, so each stays inactive in the
		// hierarchy until both it and the base are shown.
		game.desert_base_1_enemy = new GameObject[5];
		for (int i = 0; i < game.desert_base_1_enemy.Length; i++)
			game.desert_base_1_enemy[i] = Make("DesertEnemy" + (i + 1), game.desert_enemy_base, false);
		game.snow_paticle = Make("Snow", null, false);
		game.rain_obj = Make("Rain", null, false);

		GameObject plane = Make("PlayerPlane", null, false);
		// Index 1 is the player plane with the flight scripts; index 0 is a bare hidden object.
		game.selected_planes = new[] { Make("Plane", null, false), plane };
		plane.AddComponent<AeroplaneController>();
		AeroplaneUserControl2Axis control = plane.AddComponent<AeroplaneUserControl2Axis>();
		// Model's world position is the plane's position plus (0, 0, 6). Program's swipe finds
		// this skill area only while PlayerPlane is active.
		Make("Model", plane).AddComponent<joyRotationSkillScript>().transform.localPosition = new Vector3(0f, 0f, 6f);

		// Chained assignment: HUD is both window_panel and the parent of the gauges below.
		GameObject hud = game.window_panel = Make("HUD", null, false);
		control.accel = Label("Accel", hud, "");
		FlightHeightScript height = Make("HeightGauge", hud).AddComponent<FlightHeightScript>();
		height.height_label = Label("Height", hud, "");
		SpeedMachine speed = Make("SpeedGauge", hud).AddComponent<SpeedMachine>();
		speed.speed_label = Label("Speed", hud, "");
		speed.speed_slider = Make("SpeedSlider", hud).AddComponent<Slider>();
		GameObject land = Make("LandSlider", hud);
		LandButtonToogle toogle = land.AddComponent<LandButtonToogle>();
		// The land toggle and SpeedMachine share one Slider instance.
		toogle.speedSlider = speed.speed_slider;
		// The land Slider sits on the same object as LandButtonToogle; Program's slide command
		// sets it through myslider.
		toogle.myslider = land.AddComponent<Slider>();
		ControlsScript controls = Make("Controls", hud).AddComponent<ControlsScript>();
		// Stick is a hidden child of the HUD, not of Controls.
		controls.joystickObject = Make("Stick", hud, false);
		Press("Tilt", controls.gameObject, controls.Accccc);
		Press("Joystick", controls.gameObject, controls.AcccccJoystick);
		game.right_button = Make("RightButton", hud, false);
		game.enemy_count_label = Make("EnemyCount", hud, false);
	}

	static GameObject Make(string name, GameObject parent, bool shown = true)
	{
		GameObject made = new GameObject(name);
		// A null parent leaves a root, which Host.Roots lists. The parent is set before SetActive,
		// so activeInHierarchy already takes it into account.
		made.transform.SetParent(parent?.transform);
		// New objects start active, so only false changes anything; on a fresh object, Host.Sleep
		// finds no scripts yet.
		made.SetActive(shown);
		return made;
	}

	static Button Press(string name, GameObject parent, Action click)
	{
		Button button = Make(name, parent).AddComponent<Button>();
		// Replaces any earlier handler; Program.Click invokes it with no arguments.
		button.onClick = click;
		return button;
	}

	static Text Label(string name, GameObject parent, string text)
	{
		Text label = Make(name, parent).AddComponent<Text>();
		label.text = text;
		return label;
	}
}

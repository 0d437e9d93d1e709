/*
 * Opens mission scenes directly through GameTest.Mission, which sets the stage and level globals,
 * loads scene 1 and runs one frame. The tests then check the sky, fog, visible props and briefing
 * for each stage and level pair, and they fly the plane with tilt, stick, slide, swipe and wait
 * commands. Results are read from GlovalScripts fields, the Program.Screen summary, the render
 * settings and local positions. One test sets a GlovalScripts flag directly to jump to the
 * return-to-base phase.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MissionTests : GameTest
{
	/// <summary>
	/// These colours are written as Color.ToString prints them, so they can be compared with the
	/// fog line of Program.Screen and with RenderSettings.fogColor.
	/// </summary>
	private const string PaleBlue = "RGBA(0.668, 0.781, 0.992, 0.992)";
	private const string DarkGrey = "RGBA(0.176, 0.176, 0.176, 0.000)";
	private const string SceneFog = "RGBA(0.500, 0.500, 0.500, 1.000)";

	[Theory]
	[InlineData(0, 0, "bright_sky", SceneFog, "Island", "Mission 1\n Turn on the engine")]
	[InlineData(0, 5, "begin_day_sky", SceneFog, "EnemyCount", "Mission 6\n Four Enemy Robots")]
	[InlineData(0, 6, "cloud_sky", SceneFog, "Island", "Mission 7\n A Static Robot")]
	[InlineData(0, 7, "begin_day_sky", SceneFog, "Island", "Mission 8\n Two Fighter Robots")]
	[InlineData(1, 0, "none", SceneFog, "Ice", "Mission 1\n Destroy 2 enemy planes !")]
	[InlineData(1, 3, "night_sky", DarkGrey, "Rain", "Mission 4\n Destroy 2 enemys")]
	[InlineData(1, 5, "begin_day_sky", PaleBlue, "Snow", "Mission 6\n Destroy 12 enemy planes !")]
	[InlineData(2, 1, "night_sky", DarkGrey, "DesertEnemy3", "Mission 2\n Destroy 3 enemys !")]
	[InlineData(2, 13, "cloud_sky", SceneFog, "DesertEnemy5", "Mission 14\n Destroy 5 enemys")]
	public void TheMissionIsSetUpForItsStageAndLevel(int stage, int level, string sky, string fog, string shown, string briefing)
	{
		Mission(stage, level);
		string screen = Program.Screen();
		Assert.Contains("sky: " + sky, screen);
		Assert.Contains("fog: " + fog, screen);
		Assert.True(Program.Find(shown).activeSelf);
		Assert.True(Shown("Briefing"));
		Assert.StartsWith(briefing, TextOf("BriefingText"));
		// Only stage 2 past its first level hides the island, so among these rows (2,1) and (2,13)
		// hide it and (2,0) does not.
		Assert.Equal(stage == 2 && level > 0, !Program.Find("Island").activeSelf);
		// The level index also sets the plane index to the same number.
		Assert.Equal(level, GlovalScripts.gv_plane_Index);
		Assert.DoesNotContain("Exception", output.ToString());
	}

	[Fact]
	public void AMissionWithoutItsOwnSkyDrawsOneOfThree()
	{
		var seen = new System.Collections.Generic.HashSet<string>();
		// Stage 0 level 15 has no fixed sky, so the mission is reloaded up to 200 times until all
		// three skies have appeared. Rain must show exactly when the night sky does, and pale blue
		// fog exactly when the dawn sky does.
		for (int run = 0; run < 200 && seen.Count < 3; run++)
		{
			Mission(0, 15);
			string sky = RenderSettings.skybox.name;
			seen.Add(sky);
			Assert.Equal(sky == "night_sky", Shown("Rain"));
			Assert.Equal(sky == "begin_day_sky", RenderSettings.fogColor.ToString() == PaleBlue);
		}
		Assert.Equal(new[] { "begin_day_sky", "cloud_sky", "night_sky" }, seen.OrderBy(s => s));
	}

	[Fact]
	public void TheBriefingCountsDownThenShowsTheHud()
	{
		Mission(0, 0);
		// The countdown ends between 11.5 and 12.5 seconds, and BlackSprite covers the view until
		// the HUD takes over.
		Do("wait 11.5");
		Assert.True(Shown("Briefing"));
		Assert.False(Shown("HUD"));
		Assert.True(Shown("BlackSprite"));
		Do("wait 1");
		Assert.False(Shown("Briefing"));
		Assert.True(Shown("HUD"));
		Assert.True(Shown("MainCamera"));
		Assert.False(Shown("BlackSprite"));
		Assert.True(GlovalScripts.brifing_end_flag);
	}

	[Fact]
	public void SkipEndsTheBriefingEarly()
	{
		Mission(0, 3);
		Do("wait 1", "click Skip");
		Assert.False(Shown("Briefing"));
		Assert.True(Shown("HUD"));
		// The extra second shows that the countdown does not bring the briefing back after Skip.
		Do("wait 1");
		Assert.True(Shown("HUD"));
	}

	[Fact]
	public void TiltingThePhoneFliesThePlane()
	{
		Mission(0, 1);
		Do("click Skip", "wait 1");
		// The plane starts at height 0, and this tilt gives positive inputs on both axes, climbing
		// above 10 while drifting in x.
		Assert.Equal(0f, GlovalScripts.player_pos.y);
		Do("tilt 0.2 -0.3 -0.8", "wait 2");
		Assert.True(GlovalScripts.inp_Y > 0.1f && GlovalScripts.inp_X > 0.1f);
		Assert.True(GlovalScripts.player_pos.y > 10f);
		Assert.True(GlovalScripts.player_pos.x > 1f);
		float top = GlovalScripts.player_pos.y;
		// A steeper y tilt turns inp_Y negative, and the plane loses height from its peak.
		Do("tilt 0 -0.8 -0.8", "wait 3");
		Assert.True(GlovalScripts.inp_Y < 0f && GlovalScripts.player_pos.y < top);
	}

	[Fact]
	public void TheControlModeChosenInTheMenuIsFlownAndSwitchedInFlight()
	{
		Do("click Play", "click Level1", "click Joystick");
		Assert.True(Shown("JoystickHighlight"));
		Assert.False(Shown("TiltHighlight"));
		Do("click Play", "wait 2", "click Skip", "wait 0.1");
		Assert.True(Shown("Stick"));
		Do("stick 0 0.5", "wait 2");
		Assert.True(GlovalScripts.player_pos.y > 10f);
		// Switching to Tilt in flight hides the stick and saves 0 under Controls, and after that a
		// full stick push leaves inp_Y near zero.
		Do("click Tilt");
		Assert.False(Shown("Stick"));
		Assert.Equal(0, PlayerPrefs.GetInt("Controls"));
		Do("stick 0 -1", "wait 1");
		Assert.InRange(GlovalScripts.inp_Y, -0.01f, 0.01f);
	}

	[Fact]
	public void TheHudReadsHeightAndSpeed()
	{
		Mission(0, 1);
		Do("click Skip", "wait 0.1");
		// On the ground the height reads 90, the speed reads 0m/s and RightButton stays hidden
		// until the climb.
		Assert.Equal("90", TextOf("Height"));
		Assert.Equal("0m/s", TextOf("Speed"));
		Assert.False(Shown("RightButton"));
		float gauge = At("HeightGauge").y;
		// slide 0.5 sets the speed slider; mid-climb the speed reads 50 to 149 and it settles at
		// 149m/s after 20 more seconds.
		Do("tilt 0 -0.3 -0.8", "slide 0.5", "wait 4");
		Assert.True(int.Parse(TextOf("Height")) > 200);
		Assert.True(At("HeightGauge").y > gauge);
		Assert.True(Shown("RightButton"));
		Assert.Equal(0.5f, Program.Find("SpeedSlider").GetComponent<UnityEngine.UI.Slider>().value);
		int speed = int.Parse(TextOf("Speed").Replace("m/s", ""));
		Assert.InRange(speed, 50, 149);
		Do("wait 20");
		Assert.Equal("149m/s", TextOf("Speed"));
	}

	[Fact]
	public void ASwipeRollsTheModelOutAndBackOnceAirborne()
	{
		Mission(0, 1);
		// A swipe on the ground leaves the model at its rest depth, z of 6.
		Do("click Skip", "swipe 100 400", "wait 1");
		Assert.Equal(6f, At("Model").z);
		// In the air, a swipe from 100 to 400 swings the model past x 10 and z 20. Four seconds
		// later it is back near x 0 and z 6, and the reverse swipe sends it to negative x.
		Do("tilt 0 -0.3 -0.8", "wait 2", "swipe 100 400", "wait 1");
		Assert.True(At("Model").x > 10f && At("Model").z > 20f);
		Do("wait 4");
		Assert.InRange(At("Model").x, 0f, 0.5f);
		Assert.InRange(At("Model").z, 6f, 6.5f);
		Do("swipe 400 100", "wait 1");
		Assert.True(At("Model").x < -10f);
	}

	[Theory]
	[InlineData(0, 5, true)]
	[InlineData(1, 0, true)]
	[InlineData(0, 4, false)]
	public void TimedMissionsSucceedOnceTheirTimeRunsOut(int stage, int level, bool timed)
	{
		Mission(stage, level);
		Do("wait 599");
		Assert.False(GlovalScripts.level_success_flag);
		Do("wait 2");
		Assert.Equal(timed, GlovalScripts.level_success_flag);
	}

	[Fact]
	public void MissionAccomplishedSendsThePlaneBackToBase()
	{
		Mission(0, 2);
		Do("click Skip");
		// Setting the flag by hand jumps to the return phase. The briefing text changes, the
		// landing base replaces the takeoff base, and the briefing reappears after three seconds
		// before the HUD returns.
		GlovalScripts.return_base_flag = true;
		Do("wait 0.1");
		Assert.Equal(" Mission Accomplished!\n Return to the Air Base !", TextOf("BriefingText"));
		Assert.True(Shown("LandingBase"));
		Assert.False(Shown("TakeOffBase"));
		Assert.False(Shown("Briefing"));
		Do("wait 3");
		Assert.True(Shown("Briefing"));
		Do("wait 5.1");
		Assert.False(Shown("Briefing"));
		Assert.True(Shown("HUD"));
	}
}

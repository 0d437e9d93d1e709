/*
 * Drives the main menu by sending text commands to Program.Run, then checks which screens are
 * active, what PlayerPrefs and the audio listener hold, and what the game printed to the console
 * that GameTest captures. Each test starts from the fresh launch made in the GameTest constructor.
 * Several checks read output.ToString() as a growing log and look only at its newest lines.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void ButtonsAndTheBackKeyMoveBetweenScreens()
	{
		Do("click Play");
		Assert.True(Shown("MapView"));
		Assert.False(Shown("LiveView"));
		// On the map, escape acts as back; on the live view it opens QuitPanel, and a second
		// escape closes that panel again.
		Do("key escape");
		Assert.True(Shown("LiveView"));
		Do("click Settings");
		Assert.True(Shown("SettingsPanel"));
		Do("click Back");
		Assert.True(Shown("LiveView"));
		Do("key escape");
		Assert.True(Shown("QuitPanel"));
		Do("key escape");
		Assert.True(Shown("LiveView"));
		Assert.False(Shown("QuitPanel"));
		// Yes sits on the hidden QuitPanel, so clicking it only prints a notice and must not
		// request a quit.
		Do("click Yes");
		Assert.Contains("Yes is not shown.", output.ToString());
		Assert.False(Host.quitRequested);
	}

	[Fact]
	public void SoundToggleIsKeptAndTheIconsAndVolumeFollow()
	{
		Do("click Settings", "click Sound");
		// The default of 1 passed here makes the check fail if turning sound off wrote nothing
		// under Volume.
		Assert.Equal(0, PlayerPrefs.GetInt("Volume", 1));
		Assert.Equal(0f, AudioListener.volume);
		Assert.True(Shown("SoundOff"));
		Assert.False(Shown("SoundOn"));
		// Reloading scene 0 rebuilds the menu, so the muted icon and volume must come back from
		// the saved setting.
		Host.LoadScene(0);
		Do("click Settings");
		Assert.Equal(0f, AudioListener.volume);
		Assert.True(Shown("SoundOff"));
		Do("click Sound");
		Assert.Equal(1f, AudioListener.volume);
		Assert.True(Shown("SoundOn"));
		Assert.False(Shown("SoundOff"));
	}

	[Fact]
	public void PlayableLevelsUnlocksTheLevelButtons()
	{
		Do("click Play");
		Assert.True(Program.Find("Level1").GetComponent<Button>().interactable);
		Assert.False(Program.Find("Level2").GetComponent<Button>().interactable);
		Do("key escape");
		// A value of 3 unlocks Level1 to Level3, while Level4 stays locked, so clicking it prints
		// a notice and leaves the map open.
		PlayerPrefs.SetInt("PlayableLevels", 3);
		Do("click Play", "click Level4");
		Assert.Contains("Level4 is locked.", output.ToString());
		Assert.True(Shown("MapView"));
		Assert.True(Program.Find("Level3").GetComponent<Button>().interactable);
	}

	[Fact]
	public void LevelOneGoesThroughTheControlPanelToTheMission()
	{
		// Seeding index 7 shows that choosing Level1 resets the level index to 0.
		GlovalScripts.gv_level_Index = 7;
		Do("click Play", "click Level1");
		Assert.True(Shown("ControlPanel"));
		Assert.False(Shown("LoadingPanel"));
		Assert.Equal(0, GlovalScripts.gv_level_Index);
		Do("click Play");
		Assert.True(Shown("LoadingPanel"));
		Do("wait 2");
		Assert.StartsWith("Mission 1\n Turn on the engine", TextOf("BriefingText"));
	}

	[Fact]
	public void ALaterLevelLoadsStraightIntoTheMission()
	{
		PlayerPrefs.SetInt("PlayableLevels", 3);
		// Levels after the first skip the ControlPanel and go straight to loading; Level3 maps to
		// index 2.
		Do("click Play", "click Level3");
		Assert.True(Shown("LoadingPanel"));
		Assert.False(Shown("ControlPanel"));
		Do("wait 2");
		Assert.Equal(2, GlovalScripts.gv_level_Index);
		Assert.StartsWith("Mission 3\n Three enemy Robots", TextOf("BriefingText"));
	}

	[Fact]
	public void TheLoadingBarFillsUpBeforeTheMissionOpens()
	{
		Do("click Play", "click Level1", "click Play");
		var fills = new List<float>();
		// The loop stops once Game exists, and the 200 frame cap makes a stalled load fail the
		// NotNull check instead of hanging.
		for (int frame = 0; frame < 200 && Program.Find("Game") == null; frame++)
		{
			fills.Add(Program.Find("LoadingBar").GetComponent<Image>().fillAmount);
			Program.Frames(1);
		}
		Assert.NotNull(Program.Find("Game"));
		// The fill must pass through exactly 0.5, never go down and read 1 in the last frame
		// before the mission appears.
		Assert.Contains(0.5f, fills);
		Assert.Equal(fills.OrderBy(f => f), fills);
		Assert.Equal(1f, fills.Last());
	}

	[Fact]
	public void TheHintIsTypedOut()
	{
		Do("click Play", "click Level1");
		Assert.Equal("", TextOf("Hint"));
		// After 0.3 seconds only 3 to 15 characters are shown, and the full hint must begin with
		// that part, so letters are added in order.
		Do("wait 0.3");
		string part = TextOf("Hint");
		Assert.InRange(part.Length, 3, 15);
		Do("wait 3");
		Assert.Equal("Tilt the phone to fly, or steer with the joystick.", TextOf("Hint"));
		Assert.StartsWith(part, TextOf("Hint"));
	}

	[Fact]
	public void EachScreenAsksForItsAds()
	{
		string launch = output.ToString();
		Assert.Contains("Ad: load native ad 0", launch);
		Assert.Equal(2, launch.Split('\n').Count(l => l.Trim() == "Ad: banner 0"));
		Do("click Quit");
		// Carriage returns are stripped so the check works with either line ending.
		Assert.EndsWith("Ad: interstitial 1\nAd: native ad\n", output.ToString().Replace("\r", ""));
		Do("click No", "click Play", "click Level1", "click Play", "wait 2");
		Assert.Contains("Ad: interstitial 0", output.ToString());
	}

	[Fact]
	public void LinksOpenTheStoreAndYesQuits()
	{
		Do("click More", "click Rate");
		// Rate opens no browser here; it prints the store address it would open.
		Assert.Contains("Would open https://play.google.com/store/apps/details?id=com.example.jetfighter", output.ToString());
		Do("click Quit", "click Yes");
		Assert.True(Host.quitRequested);
	}

	[Fact]
	public void UnknownCommandsAndMissingArgumentsGetOneLineAndTheRunGoesOn()
	{
		// A bad command, whether unknown, missing an argument or holding a non-number, adds
		// exactly one output line, and later commands still work.
		int before = output.ToString().Split('\n').Length;
		Do("fly", "wait", "tilt 1 x 0");
		Assert.Equal(before + 3, output.ToString().Split('\n').Length);
		Do("click Play");
		Assert.True(Shown("MapView"));
	}
}

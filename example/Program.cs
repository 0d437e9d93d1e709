/*
 * Plays the game from the console. Main boots the menu scene through Host, then hands each typed
 * line to Run until input ends or the game quits. Commands either set input that the game's
 * scripts read (tilt, joystick axes, a key, a touch point, a slider) or call a button's handler or
 * a skill method directly. click, key, swipe and slide then run one frame; tilt and stick only set
 * input, which takes effect at the next command that steps frames. Screen walks the open scene's
 * active objects, parents first, and prints their text, fill, slider value, lock and non-zero
 * placement, then the sky, fog and volume.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using ControlFreak2;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Starts the game on the engine stand-in and plays it from typed commands, one a line.
/// The optional argument names the file that keeps PlayerPrefs between runs.
/// </summary>
public static class Program
{
	public const string Help = "Commands: click NAME, key escape, tilt X Y Z, stick H V, swipe X1 X2, slide V, wait SECONDS, show";

	public static void Main(string[] args)
	{
		// With no argument the path is null, so PlayerPrefs stay in memory and nothing is written
		// to disk.
		Boot(args.Length > 0 ? args[0] : null);
		Console.WriteLine(Help);
		string line;
		while (!Host.quitRequested && (line = Console.ReadLine()) != null) Run(line);
	}

	/// <summary>Launches the game at the menu, with the phone held in the neutral pose.</summary>
	public static void Boot(string prefsFile)
	{
		Host.KeepPrefsIn(prefsFile);
		Scenes.Register();
		// Prefs and tilt are set before LoadScene, which runs Awake and OnEnable at once, so those
		// calls already see them; the frame after it runs each Start.
		Host.Tilt(new Vector3(0f, -0.5f, -0.8f));
		Host.LoadScene(0);
		Frames(1);
	}

	public static void Run(string line)
	{
		// Splits on single spaces and drops empty entries, so repeated spaces between words do no
		// harm; tabs are not separators.
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		// Too few words throw IndexOutOfRangeException at words[n], and a non-number throws
		// FormatException from float.Parse; both become a usage line, while any other exception is
		// not caught here.
		try
		{
			switch (words[0])
			{
				case "click": Click(words[1]); break;
				// The pressed key counts as down only in the next frame, so at least one frame
				// must follow; a key name other than escape falls through to the unknown-command
				// reply.
				case "key" when words[1] == "escape": CF2Input.PressKey(KeyCode.Escape); Frames(1); break;
				case "tilt": Host.Tilt(new Vector3(Number(words[1]), Number(words[2]), Number(words[3]))); break;
				// The axes keep these values until the next stick command; no frame runs here.
				case "stick": CF2Input.SetAxis("Horizontal", Number(words[1])); CF2Input.SetAxis("Vertical", Number(words[2])); break;
				case "swipe": Swipe(Number(words[1]), Number(words[2])); break;
				case "slide": Slide(Number(words[1])); break;
				// wait 0.5 gives Math.Round(30) = 30 frames; wait 0.001 rounds to 0 frames, and a
				// negative count runs none.
				case "wait": Frames((int)Math.Round(Number(words[1]) * 60)); break;
				case "show": Console.Write(Screen()); break;
				default: Console.WriteLine("Unknown command: " + line.Trim() + ". " + Help); break;
			}
		}
		catch (IndexOutOfRangeException) { Console.WriteLine(words[0] + ": an argument is missing. " + Help); }
		catch (FormatException) { Console.WriteLine(words[0] + ": not a number. " + Help); }
	}

	/// <summary>Runs frames at 60 a second, until the game quits.</summary>
	public static void Frames(int count)
	{
		// At 1/60 s a frame, Host runs FixedUpdate on 0.02 s steps, so 60 frames give about 50
		// FixedUpdate calls; the first frame banks 0.0167 s and runs none.
		for (int i = 0; i < count && !Host.quitRequested; i++) Host.Step(1f / 60f);
	}

	/// <summary>Every object of the open scene, parents before their children.</summary>
	public static IEnumerable<GameObject> All() => Host.Roots.SelectMany(Tree);

	/// <summary>The shown object of this name, else any object of this name.</summary>
	public static GameObject Find(string name)
	{
		List<GameObject> named = All().Where(o => o.name == name).ToList();
		// An active match wins over an inactive one. Among several, the first in All's order
		// (roots in creation order, parents before children) is chosen, and null comes back when
		// no object has the name.
		return named.FirstOrDefault(o => o.activeInHierarchy) ?? named.FirstOrDefault();
	}

	public static string Screen()
	{
		var lines = new List<string>();
		foreach (GameObject root in Host.Roots) Describe(root, 0, lines);
		lines.Add("sky: " + (RenderSettings.skybox == null ? "none" : RenderSettings.skybox.name));
		lines.Add("fog: " + RenderSettings.fogColor);
		lines.Add("volume: " + AudioListener.volume.ToString(CultureInfo.InvariantCulture));
		return string.Join(Environment.NewLine, lines) + Environment.NewLine;
	}

	/// <summary>
	/// Depth-first and parents first, with inactive objects included; Describe instead drops an
	/// inactive object together with its children.
	/// </summary>
	static IEnumerable<GameObject> Tree(GameObject parent) =>
		new[] { parent }.Concat(Enumerable.Range(0, parent.transform.childCount).SelectMany(i => Tree(parent.transform.GetChild(i).gameObject)));

	static void Describe(GameObject shown, int depth, List<string> lines)
	{
		if (!shown.activeSelf) return;
		string line = new string(' ', depth * 2) + shown.name;
		// Newlines are escaped so each object stays on one output line.
		if (shown.GetComponent<Text>() is Text text) line += " \"" + text.text.Replace("\n", "\\n") + "\"";
		if (shown.GetComponent<Image>() is Image image) line += " fill " + image.fillAmount.ToString("F2", CultureInfo.InvariantCulture);
		if (shown.GetComponent<Slider>() is Slider slider) line += " value " + slider.value.ToString("F2", CultureInfo.InvariantCulture);
		if (shown.GetComponent<Button>() is Button button && !button.interactable) line += " locked";
		// The test is exact, so even a tiny non-zero offset is printed.
		if (!Zero(shown.transform.localPosition)) line += " at " + shown.transform.localPosition;
		if (!Zero(shown.transform.localEulerAngles)) line += " turned " + shown.transform.localEulerAngles;
		lines.Add(line);
		for (int i = 0; i < shown.transform.childCount; i++) Describe(shown.transform.GetChild(i).gameObject, depth + 1, lines);
	}

	static bool Zero(Vector3 v) => v.x == 0f && v.y == 0f && v.z == 0f;

	static void Click(string name)
	{
		// Active buttons sort first, since false orders before true and OrderBy keeps ties in
		// order, so an inactive twin is picked only when no active one exists; that lets the
		// replies below tell a hidden button from a missing one.
		Button button = All().Select(o => o.GetComponent<Button>()).Where(b => b != null && b.gameObject.name == name)
			.OrderBy(b => !b.gameObject.activeInHierarchy).FirstOrDefault();
		if (button == null) Console.WriteLine("There is no button " + name + " in this scene.");
		else if (!button.gameObject.activeInHierarchy) Console.WriteLine(name + " is not shown.");
		else if (!button.interactable) Console.WriteLine(name + " is locked.");
		else
		{
			// The handler runs straight away, outside any frame; the frame after it lets Start,
			// Update and coroutines respond.
			button.onClick();
			Frames(1);
		}
	}

	static void Swipe(float from, float to)
	{
		// Only components on active objects are found, so a hidden skill area counts as absent.
		joyRotationSkillScript skill = UnityEngine.Object.FindObjectOfType<joyRotationSkillScript>();
		if (skill == null)
		{
			Console.WriteLine("There is no skill area to swipe here.");
			return;
		}
		// Only x is set, with y and z at 0. Each point is set just before its call, so the drag-in
		// and drag-out methods each read their own point, both within one frame.
		CF2Input.mousePosition = new Vector3(from, 0f, 0f);
		skill.Skill_Drag_Int_Func();
		CF2Input.mousePosition = new Vector3(to, 0f, 0f);
		skill.Skill_Drag_Out_Func();
		Frames(1);
	}

	static void Slide(float value)
	{
		LandButtonToogle land = UnityEngine.Object.FindObjectOfType<LandButtonToogle>();
		if (land == null)
		{
			Console.WriteLine("The land slider is not shown.");
			return;
		}
		// The Slider clamps to 0..1, so slide 2 sets 1.
		land.myslider.value = value;
		Frames(1);
	}

	/// <summary>
	/// Invariant culture means 0.5 parses on any system locale, and 0,5 throws FormatException.
	/// </summary>
	static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);
}

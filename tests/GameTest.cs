using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test launches the game afresh, as the example does, and reads what it prints.</summary>
public abstract class GameTest : IDisposable
{
	protected readonly StringWriter output = new StringWriter();
	private readonly TextWriter console = Console.Out;

	protected GameTest()
	{
		Console.SetOut(output);
		GlovalScripts.gv_stage_val = 0;
		GlovalScripts.return_base_flag = false;
		GlovalScripts.level_success_flag = false;
		GlovalScripts.skill_rot_start_flag = false;
		Program.Run("stick 0 0");
		Program.Boot(null);
	}

	public void Dispose() => Console.SetOut(console);

	protected static void Do(params string[] commands)
	{
		foreach (string command in commands) Program.Run(command);
	}

	protected static bool Shown(string name) => Program.Find(name).activeInHierarchy;

	protected static string TextOf(string name) => Program.Find(name).GetComponent<Text>().text;

	protected static Vector3 At(string name) => Program.Find(name).transform.localPosition;

	/// <summary>Opens the mission scene for this stage and level index and runs its first frame.</summary>
	protected static void Mission(int stage, int level)
	{
		GlovalScripts.gv_stage_val = stage;
		GlovalScripts.gv_level_Index = level;
		Host.LoadScene(1);
		Program.Frames(1);
	}
}

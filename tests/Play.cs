using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Starts the game through the example's wiring, from a fresh engine and fresh Controller values.
static class Play
{
	/// <summary>
	/// Every static field is captured once, before any test changes it. Launch restores it because
	/// statics outlive a test, and the shared statics are why tests run one at a time.
	/// </summary>
	static readonly Dictionary<FieldInfo, object> fresh = typeof (Controller).GetFields ().Concat (typeof (Player_Handle).GetFields ())
		.Where (field => field.IsStatic).ToDictionary (field => field, field => field.GetValue (null));

	public static string Launch (string prefs = null, string wwwFolder = null, string wwwSeconds = null)
	{
		// A null value removes the variable, so one test's served folder or delay does not reach
		// the next.
		Environment.SetEnvironmentVariable ("WWW_FOLDER", wwwFolder);
		Environment.SetEnvironmentVariable ("WWW_SECONDS", wwwSeconds);
		foreach (var field in fresh.Keys)
			field.SetValue (null, fresh [field]);
		// A new empty prefs file means a first run; passing one back acts as a restart.
		prefs ??= Path.GetTempFileName ();
		Game.Start (prefs);
		Game.Show ();
		return prefs;
	}

	// Runs the console's commands and returns what the last one printed.
	public static string Do (params string[] commands)
	{
		var shown = "";
		foreach (var command in commands)
			shown = Game.Command (command);
		return shown;
	}

	public static Drawing Drawn (string name)
	{
		// Null when nothing of that name is drawn.
		return Engine.drawn.FirstOrDefault (d => d.name == name);
	}

	public static AudioSource Audio (string name)
	{
		return GameObject.Find (name).GetComponent<AudioSource> ();
	}
}

// The host's part of Unity: builds the game's scenes and prefabs from the scripts (in place of Unity's
// scene files; the art stays blank), runs frames and feeds them the console's commands.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using Object = UnityEngine.Object;

public static class Game
{
	/// <summary>
	/// Each simulated frame covers 0.05 s of game time, so "wait 1" runs Math.Round(1 / 0.05) = 20
	/// frames.
	/// </summary>
	const float frame = 0.05f;
	/// <summary>
	/// The two component types that most GUI objects below add: the click sound source and the
	/// shared button drawer.
	/// </summary>
	static readonly Type Audio = typeof (AudioSource), Buttons = typeof (GUI_Texture_Multiplescreens);
	/// <summary>
	/// Prefabs by name. BuildPrefabs fills this before any scene is built, because scene builders
	/// and the open command read from it, and a name that is not here throws KeyNotFoundException.
	/// </summary>
	static readonly System.Collections.Generic.Dictionary<string, GameObject> prefabs = new System.Collections.Generic.Dictionary<string, GameObject> ();
	/// <summary>
	/// Set by Show once the engine log holds "quit"; Program's read loop stops when this is true.
	/// </summary>
	public static bool quit;

	// Starts the game as the player would: the Controller once, then scene MainMenu.
	public static void Start (string prefsPath)
	{
		// Reset runs first, so a second Start begins from an empty scene, no routines, cleared
		// input and the default 1920x1080 landscape screen.
		Engine.Reset ();
		PlayerPrefs.Open (prefsPath);
		quit = false;
		// Prefabs must exist before any scene builder runs, because the builders look them up.
		BuildPrefabs ();
		Engine.AddScene ("MainMenu", MainMenu);
		Engine.AddScene ("Selection", Selection);
		Engine.AddScene ("Location", Location);
		// All twelve level names, Level_01 to Level_12, share one builder.
		for (var level = 1; level <= 12; level++)
			Engine.AddScene ("Level_" + level.ToString ("00"), Level);
		// The Controller is created in the live scene before any level loads, so it takes part in
		// the first Frame.
		Make ("Controller", null, typeof (Controller), Audio).GetComponent<AudioSource> ().Play ();
		// LoadLevel only queues the scene. The first Frame runs the Controller's Start and builds
		// MainMenu at its end, and the second runs Start of the menu's new behaviours and draws
		// them.
		Application.LoadLevel ("MainMenu");
		Engine.Frame (frame);
		Engine.Frame (frame);
	}

	// Runs one console command and returns what the screen shows after it.
	public static string Command (string line)
	{
		// RemoveEmptyEntries lets runs of spaces act as one. A blank line gives no words, so it
		// falls through to the help text.
		var words = line.Trim ().Split (' ', StringSplitOptions.RemoveEmptyEntries);
		// The needed count includes the command word itself, so "set" needs a field and a value.
		// "key" needs nothing more: it always presses Escape and ignores any word after it.
		var needs = words.FirstOrDefault () switch { "set" => 3, "click" or "drag" or "wait" or "open" => 2, _ => 1 };
		// Too few words, or an unknown command, selects the default branch.
		switch (words.Length < needs ? null : words.FirstOrDefault ())
		{
		case "click":
			// When several drawings share the name, the lowest depth wins, as in the engine's own
			// pick. Clicking Config at (100, 800, 300 x 150) clicks (250, 875), and the engine
			// then presses whatever Button lies topmost at that point.
			var drawn = Engine.drawn.Where (d => d.name == words [1]).OrderBy (d => d.depth).FirstOrDefault ();
			if (drawn == null)
				return "nothing named " + words [1] + " is on the screen\n";
			Engine.Frame (frame, new Vector2 (drawn.rect.x + drawn.rect.width / 2, drawn.rect.y + drawn.rect.height / 2));
			// The extra frame starts and draws whatever the click created or loaded, so Show lists
			// the outcome.
			Engine.Frame (frame);
			break;
		case "key":
			// Frame clears Input at its end, so the key is down for one frame, up in the next, and
			// a third frame lets its effects settle.
			Input.keysDown.Add (KeyCode.Escape);
			Engine.Frame (frame);
			Input.keysUp.Add (KeyCode.Escape);
			Engine.Frame (frame);
			Engine.Frame (frame);
			break;
		case "drag":
			// Ten frames each carry one horizontal Moved touch of DX pixels, so "drag 30" moves
			// 300 pixels in all, followed by an Ended touch.
			for (var i = 0; i < 10; i++)
			{
				Input.touches.Add (new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2 (Number (words [1]), 0) });
				Engine.Frame (frame);
			}
			Input.touches.Add (new Touch { phase = TouchPhase.Ended });
			Engine.Frame (frame);
			break;
		case "wait":
			// Seconds are rounded to whole frames: "wait 0.02" gives Math.Round(0.4) = 0 frames,
			// and a negative time runs none.
			for (var i = 0; i < Math.Round (Number (words [1]) / frame); i++)
				Engine.Frame (frame);
			break;
		case "rotate":
			// True when the screen is currently portrait. The command swaps between 1920x1080
			// landscape and 1080x1920 portrait, so the first rotate after Start goes to portrait.
			var landscape = Screen.width < Screen.height;
			Screen.width = landscape ? 1920 : 1080;
			Screen.height = landscape ? 1080 : 1920;
			Screen.orientation = landscape ? ScreenOrientation.Landscape : ScreenOrientation.Portrait;
			Engine.Frame (frame);
			break;
		case "pause":
			// Sends OnApplicationPause(true) to every live behaviour. The frame after it shows the
			// result.
			Engine.Pause ();
			Engine.Frame (frame);
			break;
		case "set":
			// Expects CLASS.FIELD, naming a type as the game's assembly knows it and one of its
			// public fields. If the type or field is not found, the lookup gives null and the next
			// call throws.
			var field = typeof (Controller).Assembly.GetType (words [1].Split ('.') [0]).GetField (words [1].Split ('.') [1]);
			// The value is converted with the invariant culture, so "0.5" parses the same in any
			// locale.
			field.SetValue (null, Convert.ChangeType (words [2], field.FieldType, CultureInfo.InvariantCulture));
			Engine.Frame (frame);
			break;
		case "open":
			// An unknown prefab name throws KeyNotFoundException.
			Object.Instantiate (prefabs [words [1]]);
			Engine.Frame (frame);
			break;
		default:
			return "commands: click NAME, key escape, drag DX, wait SECONDS, rotate, pause, set CLASS.FIELD VALUE, open PREFAB\n";
		}
		return Show ();
	}

	// The loaded scene, what the last frame drew, and what was asked of the engine since the last call.
	public static string Show ()
	{
		var text = new StringBuilder ("scene " + Application.loadedLevelName + "\n");
		foreach (var d in Engine.drawn)
			text.Append ($"  {d.name} {d.kind} \"{d.text}\" {d.rect}\n");
		foreach (var entry in Engine.log)
			text.Append ("  > " + entry + "\n");
		// Checked before the log is cleared, and kept with |=, so a "quit" seen once stays set.
		quit |= Engine.log.Contains ("quit");
		// Clearing here means each logged request is printed by exactly one Show.
		Engine.log.Clear ();
		return text.ToString ();
	}

	static float Number (string word)
	{
		// Invariant culture, so a decimal point always reads as such. Text that is not a number
		// throws FormatException.
		return float.Parse (word, CultureInfo.InvariantCulture);
	}

	// An object under parent (a prefab's object, or the live scene where parent is null) with these components.
	static GameObject Make (string name, GameObject parent, params Type[] components)
	{
		var made = new GameObject (name);
		// A null parent leaves the object at the root of the live scene. A prefab object as parent
		// takes the new object out of the live scene too, through the Transform.parent setter.
		made.transform.parent = parent?.transform;
		return With (made, components);
	}

	static GameObject With (GameObject made, params Type[] components)
	{
		// Components are added after the Transform the constructor creates, in the order given.
		foreach (var type in components)
			made.AddComponent (type);
		return made;
	}

	// A GUI object: its scripts draw at x, y, w, h of the 1920x1080 screen, at the given depth.
	static GameObject Gui (GameObject parent, string name, float x, float y, float w, float h, int depth, params Type[] components)
	{
		var made = Make (name, parent, components);
		// Both the landscape and portrait fields get the same rect, so the object keeps its place
		// after rotate.
		foreach (var side in new[] { "LandScape", "Portrait" })
		{
			Set (made, "xPosition" + side, x);
			Set (made, "yPosition" + side, y);
			Set (made, "xSize" + side, w);
			Set (made, "ySize" + side, h);
		}
		// Set returns the object, which lets callers chain further Set calls.
		return Set (made, "depth", depth);
	}

	// Sets a field on each component of the object that has it, as Unity's inspector does.
	static GameObject Set (GameObject target, string name, object value)
	{
		foreach (var component in target.GetComponents (typeof (Component)))
			component.GetType ().GetField (name)?.SetValue (component, value);
		return target;
	}

	static GameObject Texture (GameObject parent, string name, float x, float y, float w, float h, params Type[] components)
	{
		// The GUITexture goes last. The engine lists it each frame with kind GUITexture and its
		// pixelInset as the rect.
		var made = Make (name, parent, components.Append (typeof (GUITexture)).ToArray ());
		made.GetComponent<GUITexture> ().pixelInset = new Rect (x, y, w, h);
		return made;
	}

	static void BuildPrefabs ()
	{
		// Cleared so a repeated Start does not keep objects from the earlier engine state.
		prefabs.Clear ();
		// These two prefabs have no components of their own; other objects only hold references to
		// them.
		foreach (var name in new[] { "ShowAds", "Share" })
			prefabs [name] = Engine.Prefab (name);

		var config = prefabs ["Config"] = Engine.Prefab ("Config");
		Gui (config, "Controls", 560, 200, 500, 120, 1, Buttons, typeof (Config_Button_Controls), Audio);
		Gui (config, "ControlsInfo", 1100, 200, 300, 120, 1, typeof (Config_Info_Controls));
		Gui (config, "Music", 560, 360, 500, 120, 1, Buttons, typeof (Config_Button_Music), Audio);
		Gui (config, "MusicInfo", 1100, 360, 300, 120, 1, typeof (Config_Info_Music));
		Gui (config, "Reset", 560, 520, 500, 120, 1, Buttons, typeof (Config_Button_Reset), Audio);
		Gui (config, "Exit", 1520, 800, 300, 150, 1, Buttons, typeof (Config_Button_Exit), Audio);

		var rate = prefabs ["QuestionRate"] = Engine.Prefab ("QuestionRate");
		Gui (rate, "Yes", 560, 500, 350, 150, 0, Buttons, typeof (Question_Rate_Button_Yes));
		Gui (rate, "Exit", 1010, 500, 350, 150, 0, Buttons, typeof (Question_Rate_Button_Exit), Audio);

		var entry = prefabs ["EntryCrossPromotion"] = Engine.Prefab ("EntryCrossPromotion");
		Gui (entry, "Frame", 460, 140, 1000, 600, 2, typeof (GUI_Texture_EntryCrossPromotion), typeof (Entry_CrossPromotion_Button_Frame), Audio);
		Gui (entry, "Yes", 560, 760, 300, 120, 1, typeof (GUI_Texture_EntryCrossPromotion), typeof (Entry_CrossPromotion_Button_Yes), Audio);
		Gui (entry, "No", 1060, 760, 300, 120, 1, typeof (GUI_Texture_EntryCrossPromotion), typeof (Entry_CrossPromotion_Button_No), Audio);

		prefabs ["Loading"] = Loading ("Loading", typeof (Loading_Home));
		// LoadingRestart must be built after ShowAds, which it references, and before the
		// ScoreTable buttons that reference it.
		Set (prefabs ["LoadingRestart"] = Loading ("LoadingRestart", typeof (Loading_Restart)), "showAds", prefabs ["ShowAds"]);

		var table = prefabs ["ScoreTable"] = With (Engine.Prefab ("ScoreTable"), Audio);
		// Clone plays every AudioSource with playOnAwake, so each spawned table starts its sound.
		table.GetComponent<AudioSource> ().playOnAwake = true;
		// y is raised by 80 before each use, so the ten rows sit at y = 100, 180, ..., 820. Each
		// row is named by its type without the prefix, for example ScoreTable_Info_Score becomes
		// "Score".
		var y = 20;
		foreach (var info in new[] { typeof (ScoreTable_Info_Score), typeof (ScoreTable_Info_Distance), typeof (ScoreTable_Info_HighSpeed), typeof (ScoreTable_Info_PoliceScape), typeof (ScoreTable_Info_Total), typeof (ScoreTable_Info_Record), typeof (ScoreTable_Info_Objective), typeof (ScoreTable_Info_Objective1), typeof (ScoreTable_Info_OverTakes), typeof (ScoreTable_Info_Packages) })
			Gui (table, info.Name.Substring ("ScoreTable_Info_".Length), 660, y += 80, 600, 70, 1, info);
		Set (Gui (table, "Next", 360, 920, 220, 120, 0, Buttons, typeof (ScoreTable_Button_Next), Audio), "loading", prefabs ["LoadingRestart"]);
		Set (Gui (table, "Restart", 620, 920, 220, 120, 0, Buttons, typeof (ScoreTable_Button_Restart), Audio), "loading", prefabs ["LoadingRestart"]);
		Set (Texture (table, "Home", 880, 920, 220, 120, typeof (ScoreTable_Button_Home)), "Loading", prefabs ["Loading"]);
		Gui (table, "Ranking", 1140, 920, 220, 120, 0, Buttons, typeof (ScoreTable_Button_Ranking));
		Set (Gui (table, "Share", 1400, 920, 220, 120, 0, Buttons, typeof (Question_Share_Button_Share)), "share", prefabs ["Share"]);

		var notEnough = prefabs ["NotEnough"] = Engine.Prefab ("NotEnough");
		Gui (notEnough, "Exit", 810, 450, 300, 150, 0, Buttons, typeof (Question_Rate_Button_Exit), Audio);
		// Builds Moto01 to Moto10, each with the same three components; Selection reads them back
		// by these names.
		for (var bike = 1; bike <= 10; bike++)
			prefabs ["Moto" + bike.ToString ("00")] = With (Engine.Prefab ("Moto" + bike.ToString ("00")), typeof (Moto_Selection), typeof (Player_Moto_Holder), Audio);
	}

	static GameObject Loading (string name, Type loader)
	{
		// The loader script sits on the prefab's root, and two info rows are its children.
		var loading = With (Engine.Prefab (name), loader);
		Gui (loading, "Time", 660, 400, 600, 120, 0, typeof (Loading_Info_Time));
		Gui (loading, "Criminals", 660, 560, 600, 120, 0, typeof (Loading_Info_Criminals));
		return loading;
	}

	static void MainMenu ()
	{
		Set (Gui (null, "Config", 100, 800, 300, 150, 5, Buttons, typeof (MainMenu_Button_Config), Audio), "config", prefabs ["Config"]);
		Gui (null, "Shop", 810, 800, 300, 150, 5, Buttons, typeof (MainMenu_Button_Shop), Audio);
		Gui (null, "Quit", 1520, 800, 300, 150, 5, Buttons, typeof (MainMenu_Button_Quit));
		// Icon has depth 4 and IconCover depth 5, so where both lie under a click the engine picks
		// the Icon's button, since the lower depth is on top.
		Gui (null, "Icon", 1620, 50, 250, 250, 4, typeof (GUI_Texture_IconCrossPromotion), typeof (Icon_CrossPromotion_Button), Audio);
		Gui (null, "IconCover", 1610, 40, 270, 270, 5, typeof (GUI_Texture_IconCrossPromotion_Cover));
		// These objects draw nothing; they only carry a prefab reference for their script.
		Set (Make ("EntryCrossPromotion", null, typeof (Entry_CrossPromotion_Instantiate)), "entry_CrossPromotion_01", prefabs ["EntryCrossPromotion"]);
		Set (Make ("QuestionRateCheck", null, typeof (Question_Rate_Check)), "question_rate", prefabs ["QuestionRate"]);
		Make ("LoadingStart", null, typeof (Loading_Start));
	}

	static void Level ()
	{
		Make ("GamePlayController", null, typeof (GamePlayController));
		Make ("Player", null, typeof (Player_Handle));
		var show = Make ("LevelShow", null, typeof (LevelShow));
		// The background has depth 3, under the four rows at depth 2.
		Gui (show, "Background", 0, 0, 1920, 1080, 3, typeof (LevelShow_Info_Background));
		Gui (show, "Level", 660, 200, 600, 120, 2, typeof (LevelShow_Info_Level));
		Gui (show, "Objective", 660, 360, 600, 120, 2, typeof (LevelShow_Info_Objective));
		Gui (show, "Time", 660, 520, 600, 120, 2, typeof (LevelShow_Info_Time));
		Gui (show, "Criminals", 660, 680, 600, 120, 2, typeof (LevelShow_Info_Criminals));
		Gui (null, "LevelInfo", 50, 50, 150, 100, 2, typeof (Level_Info));
		Gui (null, "HighSpeedBanner", 1500, 300, 400, 100, 2, typeof (GUI_Texture_Multiplescreens_HighSpeed));
		Gui (null, "PoliceScapeBanner", 1500, 450, 400, 100, 2, typeof (GUI_Texture_Multiplescreens_PoliceScape));
	}

	static void Selection ()
	{
		// motos[i] is the prefab for bike i + 1.
		var motos = Enumerable.Range (1, 10).Select (bike => prefabs ["Moto" + bike.ToString ("00")]).ToArray ();
		Set (Gui (null, "Left", 100, 440, 200, 200, 5, typeof (Selection_Button_Left_GUI), typeof (Selection_Button_Left), Audio), "motos", motos);
		Set (Gui (null, "Right", 1620, 440, 200, 200, 5, typeof (Selection_Button_Right_GUI), typeof (Selection_Button_Right), Audio), "motos", motos);
		Gui (null, "Next", 1620, 850, 250, 150, 5, typeof (Selection_Button_Next_GUI), typeof (Selection_Button_Next));
		Set (Gui (null, "BackGUI", 1320, 850, 250, 150, 5, typeof (Selection_Button_Back_GUI)), "loading", prefabs ["Loading"]);
		var buyNow = Gui (null, "BuyNow", 810, 850, 300, 150, 5, typeof (Selection_Button_BuyNow), Audio);
		// The clips are made in place, named but without sound data. Each Set returns buyNow, so
		// the three fields are set on the same object.
		Set (Set (Set (buyNow, "buy", new AudioClip { name = "buy" }), "cant", new AudioClip { name = "cant" }), "question", prefabs ["NotEnough"]);
		Gui (null, "Back", 50, 850, 250, 150, 5, Buttons, typeof (Selection_Button_Back));
		Texture (null, "Home", 50, 50, 150, 150, typeof (Selection_Button_Home), Audio);
		// Spawns the bike numbered Controller.Player; a value outside 1 to 10 throws
		// IndexOutOfRangeException.
		Object.Instantiate (motos [Controller.Player - 1]);
	}

	static void Location ()
	{
		Gui (null, "Location", 0, 0, 150, 150, 7, typeof (Selector_Location));
		// The four mode buttons sit at these x positions, side by side at y 137.6, and get
		// gameMode 1 to 4 in order.
		var x = new[] { 12.25f, 211.7f, 410.76f, 609.3f };
		for (var mode = 1; mode <= 4; mode++)
			Set (Gui (null, "Mode" + mode, x [mode - 1], 137.6f, 190, 190, 5, Buttons, typeof (GameMode_Button_Select), Audio), "gameMode", mode);
		// The selector markers have depths 6 and 7, lower on screen than the buttons at depth 5,
		// so clicks pick the buttons.
		Gui (null, "ModeSelector", 0, 0, 190, 190, 6, typeof (Selector_GameMode));
		Gui (null, "Back", 1620, 850, 250, 150, 5, Buttons, typeof (Location_Button_Back));
		Set (Gui (null, "Play", 1620, 650, 250, 150, 5, typeof (GUI_Texture_Location_Button_Play), typeof (Location_Button_Play), Audio), "loading", prefabs ["Loading"]);
	}
}

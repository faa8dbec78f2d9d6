/*
 * Keeps game-wide settings and progress in static fields that any script can read, and saves part
 * of them with Unity's PlayerPrefs. Start keeps the object alive across scene loads and then loads
 * the saved values with GetInt. SetInt writes those same fields back under the same keys. ResetInt
 * wipes the stored keys and reloads, so the fields fall back to their defaults. MusicOn and
 * MusicOff play or stop the audio source on this object.
 */
using UnityEngine;

[System.Serializable]
public class Controller : MonoBehaviour
{
	/// <summary>
	/// Saved as strings under "Controls" and "Music"; they default to "Buttons" and "ON" when
	/// nothing is stored.
	/// </summary>
	public static string controls;
	public static string music;

	public static bool showingQuestion;
	public static bool canPlay;
	public static bool crashed;
	public static bool finished;
	public static bool isPaused;
	public static bool magnet;
	public static bool timesUp;
	public static bool police;

	/// <summary>
	/// level defaults to 1 and record and rate default to 0 when their keys are missing.
	/// </summary>
	public static int level;
	public static int rate;
	public static int gameMode;
	public static int gameMode01;
	public static int gameMode02;
	public static int gameMode03;
	public static int gameMode04;
	/// <summary>
	/// Saved under "Player" with a default of 1; Selection_Button_Left uses it as a one-based index
	/// into its motos array. When nothing is saved, Player01 defaults to 1 and Player02 to Player10
	/// default to 0.
	/// </summary>
	public static int Player;
	public static int Player01;
	public static int Player02;
	public static int Player03;
	public static int Player04;
	public static int Player05;
	public static int Player06;
	public static int Player07;
	public static int Player08;
	public static int Player09;
	public static int Player10;

	/// <summary>
	/// These prices are not saved to PlayerPrefs, so every run starts from these numbers.
	/// </summary>
	public static int Player02Price = 1000;
	public static int Player03Price = 2000;
	public static int Player04Price = 3000;
	public static int Player05Price = 4000;
	public static int Player06Price = 5000;
	public static int Player07Price = 6000;
	public static int Player08Price = 7000;
	public static int Player09Price = 8000;
	public static int Player10Price = 9000;

	/// <summary>
	/// score through total are not read or written by GetInt or SetInt, so they start at zero in
	/// each session.
	/// </summary>
	public static int score;
	public static int distance;
	public static int highspeed;
	public static int policescape;
	public static int overtakes;
	public static int criminals;
	public static int objective;
	public static int record;
	public static int times;
	public static float time;
	public static float total;
	/// <summary>
	/// totalAmount is the only saved float, stored under "TotalAmount" with a default of 0.
	/// </summary>
	public static float totalAmount;

	public void Start ()
	{
		// Keeping this object keeps its audio playing when scenes change, such as the load of
		// "Location" in Selection_Button_Next.
		DontDestroyOnLoad (gameObject);

		GetInt ();
	}

	/// <summary>
	/// Each read falls back to the given default when its key is absent. The keys must match those
	/// in SetInt exactly, or saved values are never found.
	/// </summary>
	public void GetInt ()
	{
		level = PlayerPrefs.GetInt ("Level", 1);
		record = PlayerPrefs.GetInt ("Record", 0);
		rate = PlayerPrefs.GetInt ("Rate", 0);
		Player = PlayerPrefs.GetInt ("Player", 1);
		Player01 = PlayerPrefs.GetInt ("Player01", 1);
		Player02 = PlayerPrefs.GetInt ("Player02", 0);
		Player03 = PlayerPrefs.GetInt ("Player03", 0);
		Player04 = PlayerPrefs.GetInt ("Player04", 0);
		Player05 = PlayerPrefs.GetInt ("Player05", 0);
		Player06 = PlayerPrefs.GetInt ("Player06", 0);
		Player07 = PlayerPrefs.GetInt ("Player07", 0);
		Player08 = PlayerPrefs.GetInt ("Player08", 0);
		Player09 = PlayerPrefs.GetInt ("Player09", 0);
		Player10 = PlayerPrefs.GetInt ("Player10", 0);
		gameMode = PlayerPrefs.GetInt ("GameMode", 1);
		gameMode01 = PlayerPrefs.GetInt ("GameMode01", 1);
		gameMode02 = PlayerPrefs.GetInt ("GameMode02", 0);
		gameMode03 = PlayerPrefs.GetInt ("GameMode03", 0);
		gameMode04 = PlayerPrefs.GetInt ("GameMode04", 0);
		totalAmount = PlayerPrefs.GetFloat ("TotalAmount", 0);
		music = PlayerPrefs.GetString ("Music", "ON");
		controls = PlayerPrefs.GetString ("Controls", "Buttons");
	}

	/// <summary>
	/// Changes to the static fields stay in memory only until this runs; after that, the next
	/// GetInt returns the changed values.
	/// </summary>
	public void SetInt ()
	{
		PlayerPrefs.SetInt ("Level", level);
		PlayerPrefs.SetInt ("Record", record);
		PlayerPrefs.SetInt ("Rate", rate);
		PlayerPrefs.SetInt ("Player", Player);
		PlayerPrefs.SetInt ("Player01", Player01);
		PlayerPrefs.SetInt ("Player02", Player02);
		PlayerPrefs.SetInt ("Player03", Player03);
		PlayerPrefs.SetInt ("Player04", Player04);
		PlayerPrefs.SetInt ("Player05", Player05);
		PlayerPrefs.SetInt ("Player06", Player06);
		PlayerPrefs.SetInt ("Player07", Player07);
		PlayerPrefs.SetInt ("Player08", Player08);
		PlayerPrefs.SetInt ("Player09", Player09);
		PlayerPrefs.SetInt ("Player10", Player10);
		PlayerPrefs.SetInt ("GameMode", gameMode);
		PlayerPrefs.SetInt ("GameMode01", gameMode01);
		PlayerPrefs.SetInt ("GameMode02", gameMode02);
		PlayerPrefs.SetInt ("GameMode03", gameMode03);
		PlayerPrefs.SetInt ("GameMode04", gameMode04);
		PlayerPrefs.SetFloat ("TotalAmount", totalAmount);
		PlayerPrefs.SetString ("Music", music);
		PlayerPrefs.SetString ("Controls", controls);
	}

	public void ResetInt ()
	{
		// DeleteAll removes every PlayerPrefs key, not only the ones listed here; GetInt then
		// resets for example level to 1 and Player to 1.
		PlayerPrefs.DeleteAll ();

		GetInt ();
	}

	public void MusicOff ()
	{
		// Only the playback changes; the music string is left as it is.
		audio.Stop ();
	}

	public void MusicOn ()
	{
		audio.Play ();
	}
}

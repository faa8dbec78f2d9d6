// Stand-in for GoogleGPGS, the Google Play Games leaderboard class (a sign-in service, not to be had
// here): it keeps each board's best score and records a shown board in Engine.log for the host to print.
using System.Collections.Generic;
using UnityEngine;

public class GoogleGPGS
{
	static readonly GoogleGPGS instance = new GoogleGPGS ();
	readonly Dictionary<string, long> best = new Dictionary<string, long> ();

	public static GoogleGPGS Instance ()
	{
		return instance;
	}

	public void SubmitScore (string leaderboardId, long score)
	{
		if (!best.TryGetValue (leaderboardId, out var old) || score > old)
			best [leaderboardId] = score;
	}

	public void ShowLeaderboard (string leaderboardId)
	{
		best.TryGetValue (leaderboardId, out var score);
		Engine.log.Add ("leaderboard " + leaderboardId + " shown, best " + score);
	}
}

/*
 * Button submits Controller.total, cast to long, to a leaderboard, then shows that same
 * leaderboard, both through the GoogleGPGS instance.
 */
using UnityEngine;

[System.Serializable]
public class ScoreTable_Button_Ranking : MonoBehaviour {

	public virtual void Button () {
		GoogleGPGS.Instance().SubmitScore("YOUR_LEADERBOARD_ID", (long)Controller.total);//ScoreBoarId to Submit
		GoogleGPGS.Instance().ShowLeaderboard("YOUR_LEADERBOARD_ID");//ScoreBoarId to Show
	}
	
	public virtual void Main () {
	}
}

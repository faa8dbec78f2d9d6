/*
 * Prepares a gameplay scene. It sets the level's score objective, copies the inspector time limit
 * into Controller.time and finds the Controller and Player objects. It then clears the shared
 * static run state on Controller and Player_Handle. Finally it doubles the time scale, waits, sets
 * loaded and clears the police flag.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class GamePlayController : MonoBehaviour
{
	public GameObject controller;
	public GameObject player;
	public float time = 60;
	
	public bool loaded;
	public virtual IEnumerator Start()
	{
		Updateobjectives();
		Controller.time = time;
		controller = GameObject.Find("Controller");
		player = GameObject.Find("Player");
		// Sends MusicOff to the Controller object when the stored music setting is the string OFF.
		if (Controller.music == "OFF")
		{
			controller.SendMessage("MusicOff", SendMessageOptions.DontRequireReceiver);
		}
		Controller.finished = false;
		Controller.crashed = false;
		Controller.isPaused = false;
		Controller.canPlay = false;
		Controller.magnet = false;
		Controller.timesUp = false;
		Controller.score = 0;
		Controller.distance = 0;
		Controller.highspeed = 0;
		Controller.total = 0;
		Controller.times = 1;
		Player_Handle.fall = false;
		Player_Handle.crashed = false;
		Player_Handle.jumping = false;
		Player_Handle.crouching = false;
		Time.timeScale = 2;
		// WaitForSeconds counts scaled time, so with timeScale at 2 this is about 3 real seconds
		// unless the scale changes in the meantime.
		yield return new WaitForSeconds(6);
		loaded = true;
		Controller.police = false;
	}
	/// <summary>
	/// Maps Controller.level 1 to 12 onto a rising objective, for example level 3 gives 4000; any
	/// other level leaves Controller.objective at its earlier value.
	/// </summary>
	public virtual void Updateobjectives()
	{
		if (Controller.level == 1)
		{
			Controller.objective = 1000;
		}
		if (Controller.level == 2)
		{
			Controller.objective = 2000;
		}
		if (Controller.level == 3)
		{
			Controller.objective = 4000;
		}
		if (Controller.level == 4)
		{
			Controller.objective = 6000;
		}
		if (Controller.level == 5)
		{
			Controller.objective = 8000;
		}
		if (Controller.level == 6)
		{
			Controller.objective = 10000;
		}
		if (Controller.level == 7)
		{
			Controller.objective = 13000;
		}
		if (Controller.level == 8)
		{
			Controller.objective = 16000;
		}
		if (Controller.level == 9)
		{
			Controller.objective = 20000;
		}
		if (Controller.level == 10)
		{
			Controller.objective = 24000;
		}
		if (Controller.level == 11)
		{
			Controller.objective = 30000;
		}
		if (Controller.level == 12)
		{
			Controller.objective = 40000;
		}
	}
	public virtual void Main()
	{
	}
}

/*
 * Quits the application on a Button message or an Escape press, but only while no question is
 * showing, play has not started and the player has not crashed. Before quitting, and whenever the
 * application pauses, it sends SetInt to the object named Controller that Start found.
 */
using System;
using UnityEngine;

[Serializable]
public class MainMenu_Button_Quit : MonoBehaviour
{
	public GameObject controller;
	public virtual void Start()
	{
		controller = GameObject.Find("Controller");
	}
	public virtual void Button()
	{
		if (!Controller.showingQuestion && !Controller.canPlay && !Player_Handle.crashed)
		{
			controller.SendMessage("SetInt", SendMessageOptions.DontRequireReceiver);
			Application.Quit();
		}
	}
	public virtual void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape) && !Controller.showingQuestion && !Controller.canPlay && !Player_Handle.crashed)
		{
			controller.SendMessage("SetInt", SendMessageOptions.DontRequireReceiver);
			Application.Quit();
		}
	}
	public virtual void OnApplicationPause()
	{
		controller.SendMessage("SetInt", SendMessageOptions.DontRequireReceiver);
	}
	public virtual void Main()
	{
	}
}

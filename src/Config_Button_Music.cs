/*
 * Flips Controller.music between "ON" and "OFF" on each press and tells the scene object named
 * "Controller" to stop or start music to match.
 */
using UnityEngine;

[System.Serializable]
public class Config_Button_Music : MonoBehaviour
{
	public GameObject controller;

	public void Start () 
	{
		controller = GameObject.Find ("Controller");
	}

	public void Button () 
	{
		audio.Play ();

		if (Controller.music == "ON") 
		{
			Controller.music = "OFF";	
					
			controller.SendMessage ("MusicOff", SendMessageOptions.DontRequireReceiver);
		} 
		else 
		{
			Controller.music = "ON";
			
			controller.SendMessage ("MusicOn", SendMessageOptions.DontRequireReceiver);
		}
	}
}

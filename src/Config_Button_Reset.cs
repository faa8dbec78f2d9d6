/*
 * On press, plays the click sound and asks the scene object named "Controller" to run ResetInt.
 */
using UnityEngine;

[System.Serializable]
public class Config_Button_Reset : MonoBehaviour
{
	public GameObject controller;

	public void Start () 
	{
		controller = GameObject.Find ("Controller");
	}

	public void Button () 
	{
		audio.Play ();
		
		controller.SendMessage ("ResetInt", SendMessageOptions.DontRequireReceiver);
	}
}

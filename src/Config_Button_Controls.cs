/*
 * Toggles the shared Controller.controls setting between "Buttons" and "Swipe" on each press,
 * after Start forces any other stored value to "Buttons".
 */
using UnityEngine;

[System.Serializable]
public class Config_Button_Controls : MonoBehaviour
{
	public GameObject controller;

	public void Start () 
	{
		controller = GameObject.Find ("Controller");

		if (Controller.controls == "Swipe")
		{
			Controller.controls = "Swipe";
		}
		else
		{
			Controller.controls = "Buttons";
		}
	}

	public void Button () 
	{
		audio.Play ();

		if (Controller.controls == "Buttons") 
		{
			Controller.controls = "Swipe";
		} 
		else 
		{
			Controller.controls = "Buttons";
		}
	}
}

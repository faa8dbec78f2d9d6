/*
 * On a Button message, unless a question is showing, plays the click sound and loads the Selection
 * scene.
 */
using System;
using UnityEngine;

[Serializable]
public class MainMenu_Button_Shop : MonoBehaviour
{
	public GameObject config;
	public virtual void Button()
	{
		if (!Controller.showingQuestion)
		{
			audio.Play();
			Application.LoadLevel("Selection");
		}
	}
	public virtual void Main()
	{
	}
}

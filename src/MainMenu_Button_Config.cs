/*
 * On a Button message, unless a question is showing, plays the click sound and spawns a new copy
 * of the config prefab on every press.
 */
using System;
using UnityEngine;

[Serializable]
public class MainMenu_Button_Config : MonoBehaviour
{
	public GameObject config;
	public virtual void Button()
	{
		if (!Controller.showingQuestion)
		{
			audio.Play();
			UnityEngine.Object.Instantiate(config);
		}
	}
	public virtual void Main()
	{
	}
}

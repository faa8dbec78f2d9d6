/*
 * Returns to the MainMenu scene on a Button message or when the Escape key is released.
 */
using System;
using UnityEngine;

[Serializable]
public class Selection_Button_Back : MonoBehaviour
{
	public virtual void Button()
	{
		Application.LoadLevel("MainMenu");
	}
	public virtual void Update()
	{
		if (Input.GetKeyUp(KeyCode.Escape))
		{
			Application.LoadLevel("MainMenu");
		}
	}
	public virtual void Main()
	{
	}
}

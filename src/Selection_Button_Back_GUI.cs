/*
 * Draws the back button of the selection screen and tracks whether the selected player is owned.
 * Each frame, Update copies the selected player's ownership flag into buttonActive. OnGUI draws
 * the button whatever that flag holds and calls Button directly on a click. Button falls back to
 * player 1 when the selection is not owned, then spawns the loading prefab unless a question is
 * showing.
 */
using System;
using UnityEngine;

[Serializable]
public class Selection_Button_Back_GUI : MonoBehaviour
{
	public float native_width = 1920;
	public float native_height = 1080;
	public float xPositionPortrait = 1f;
	public float yPositionPortrait = 1f;
	public float xSizePortrait = 1f;
	public float ySizePortrait = 1f;
	public float xPositionLandScape = 1f;
	public float yPositionLandScape = 1f;
	public float xSizeLandScape = 1f;
	public float ySizeLandScape = 1f;
	public GUISkin guiSkin;
	public GUIStyle style_1;
	public int depth = 1;
	public bool buttonActive = true;
	public GameObject loading;
	public virtual void OnGUI()
	{
		GUI.depth = depth;
		GUI.skin = guiSkin;
		float ratio_x = Screen.width / native_width;
		float ratio_y = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS(new Vector3(0f, 0f, 0f), Quaternion.identity, new Vector3(ratio_x, ratio_y, 1f));
		if (Screen.width == 800 || Screen.orientation == ScreenOrientation.LandscapeLeft || Screen.orientation == ScreenOrientation.Landscape || Screen.orientation == ScreenOrientation.LandscapeRight)
		{
			if (GUI.Button(new Rect(xPositionLandScape, yPositionLandScape, xSizeLandScape, ySizeLandScape), string.Empty, style_1))
			{
				Button();
			}
		}
		else if (GUI.Button(new Rect(xPositionPortrait, yPositionPortrait, xSizePortrait, ySizePortrait), string.Empty, style_1))
		{
			Button();
		}
	}
	/// <summary>
	/// Only Player values 1 to 10 are checked, and only flag values 0 and 1 change buttonActive;
	/// any other value keeps the result from an earlier frame. For example, Player 4 with Player04
	/// at 0 sets buttonActive to false.
	/// </summary>
	public virtual void Update()
	{
		if (Controller.Player == 1)
		{
			if (Controller.Player01 == 1)
			{
				buttonActive = true;
			}
			if (Controller.Player01 == 0)
			{
				buttonActive = false;
			}
		}
		if (Controller.Player == 2)
		{
			if (Controller.Player02 == 1)
			{
				buttonActive = true;
			}
			if (Controller.Player02 == 0)
			{
				buttonActive = false;
			}
		}
		if (Controller.Player == 3)
		{
			if (Controller.Player03 == 1)
			{
				buttonActive = true;
			}
			if (Controller.Player03 == 0)
			{
				buttonActive = false;
			}
		}
		if (Controller.Player == 4)
		{
			if (Controller.Player04 == 1)
			{
				buttonActive = true;
			}
			if (Controller.Player04 == 0)
			{
				buttonActive = false;
			}
		}
		if (Controller.Player == 5)
		{
			if (Controller.Player05 == 1)
			{
				buttonActive = true;
			}
			if (Controller.Player05 == 0)
			{
				buttonActive = false;
			}
		}
		if (Controller.Player == 6)
		{
			if (Controller.Player06 == 1)
			{
				buttonActive = true;
			}
			if (Controller.Player06 == 0)
			{
				buttonActive = false;
			}
		}
		if (Controller.Player == 7)
		{
			if (Controller.Player07 == 1)
			{
				buttonActive = true;
			}
			if (Controller.Player07 == 0)
			{
				buttonActive = false;
			}
		}
		if (Controller.Player == 8)
		{
			if (Controller.Player08 == 1)
			{
				buttonActive = true;
			}
			if (Controller.Player08 == 0)
			{
				buttonActive = false;
			}
		}
		if (Controller.Player == 9)
		{
			if (Controller.Player09 == 1)
			{
				buttonActive = true;
			}
			if (Controller.Player09 == 0)
			{
				buttonActive = false;
			}
		}
		if (Controller.Player == 10)
		{
			if (Controller.Player10 == 1)
			{
				buttonActive = true;
			}
			if (Controller.Player10 == 0)
			{
				buttonActive = false;
			}
		}
	}
	public virtual void Button()
	{
		// With player 6 selected and Player06 at 0, leaving resets the selection to player 1. The
		// reset happens even when a question is showing and nothing is spawned.
		if (!buttonActive)
		{
			Controller.Player = 1;
		}
		if (!Controller.showingQuestion)
		{
			Instantiate(loading);
		}
	}
	public virtual void Main()
	{
	}
}

/*
 * Shows a button that slides in from x 3000 to its inspector landscape x while Controller reports
 * play running, no crash and the police flag set, and slides back out otherwise. Start stores the
 * resting x and parks the button off to the right. Update moves only the landscape x by 4000 units
 * per second. OnGUI scales the 1920 by 1080 layout and forwards clicks as Button messages.
 */
using System;
using UnityEngine;

[Serializable]
public class GUI_Texture_Multiplescreens_PoliceScape : MonoBehaviour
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
	public float start_x;
	public float disabled_x = 3000;
	public virtual void Start()
	{
		// Must be captured before being replaced on the next lines, or the slide-in target would
		// be lost.
		start_x = xPositionLandScape;
		disabled_x = 3000;
		xPositionLandScape = disabled_x;
	}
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
				SendMessage("Button", SendMessageOptions.DontRequireReceiver);
			}
		}
		else if (GUI.Button(new Rect(xPositionPortrait, yPositionPortrait, xSizePortrait, ySizePortrait), string.Empty, style_1))
		{
			SendMessage("Button", SendMessageOptions.DontRequireReceiver);
		}
	}
	public virtual void Update()
	{
		if (Controller.canPlay && !Controller.crashed && Controller.police)
		{
			// Checked before stepping, so the final position can pass start_x by up to one frame's
			// step.
			if (xPositionLandScape > start_x)
			{
				xPositionLandScape -= 4000f * Time.deltaTime;
			}
		}
		else if (xPositionLandScape < disabled_x)
		{
			xPositionLandScape += 4000f * Time.deltaTime;
		}
	}
	public virtual void Main()
	{
	}
}

/*
 * Draws Controller.level as the label of a scaled button and sends a Button message to the same
 * GameObject when it is clicked. The landscape or portrait rect is chosen on each GUI pass, and
 * the label is re-read from the static level every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class Level_Info : MonoBehaviour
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
	
	public string text;
	
	public bool timesUp;
	
	public GameObject scoreTable;
	
	public virtual void OnGUI()
	{
		GUI.depth = depth;
		GUI.skin = guiSkin;
		var horizontal = Screen.width / native_width;
		var vertical = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS(new Vector3(0f, 0f, 0f), Quaternion.identity, new Vector3(horizontal, vertical, 1f));
		// A width of exactly 800, or any landscape orientation, selects the landscape rect.
		if (Screen.width == 800 || Screen.orientation == ScreenOrientation.Landscape || Screen.orientation == ScreenOrientation.LandscapeLeft || Screen.orientation == ScreenOrientation.LandscapeRight)
		{
			if (GUI.Button(new Rect(xPositionLandScape, yPositionLandScape, xSizeLandScape, ySizeLandScape), text, style_1))
			{
				// DontRequireReceiver means nothing happens when no component here has a Button
				// method.
				SendMessage("Button", SendMessageOptions.DontRequireReceiver);
			}
		}
		else
		{
			if (GUI.Button(new Rect(xPositionPortrait, yPositionPortrait, xSizePortrait, ySizePortrait), text, style_1))
			{
				SendMessage("Button", SendMessageOptions.DontRequireReceiver);
			}
		}
	}
	
	public virtual void Update()
	{
		// F0 prints no decimal places and rounds any fractional part. For an integer level it
		// gives the plain number, such as "7".
		text = Controller.level.ToString("F0");
	}
	
	public virtual void Main()
	{
	}
}

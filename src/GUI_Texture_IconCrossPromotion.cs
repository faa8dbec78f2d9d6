/*
 * Draws one text-less button on each GUI pass, scaled from a fixed design resolution to the real
 * screen, and passes clicks on as a "Button" message to components on the same GameObject. The
 * rect comes from either the landscape fields or the portrait fields, chosen by the screen's width
 * and orientation. Icon_CrossPromotion_Button replaces the style_1 background at runtime once its
 * downloaded image arrives.
 */
using System;
using UnityEngine;

[Serializable]
public class GUI_Texture_IconCrossPromotion : MonoBehaviour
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
	
	public float start_x = 1f;
	
	public float start_y = 1f;
	
	public float start_x_portrait = 1f;
	
	public float start_y_portrait = 1f;
	
	public bool increase;
	
	public float size = 1f;
	
	public float speed = 1;
	
	public virtual void OnGUI()
	{
		GUI.depth = depth;
		GUI.skin = guiSkin;
		// These are scale factors from design units to pixels. For example, a 960x540 screen gives
		// 0.5 on both axes, so a rect 200 units wide draws 100 pixels wide. Dividing the int
		// Screen.width by the float native_width gives a float, so nothing is truncated.
		var horizontal = Screen.width / native_width;
		var vertical = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS(new Vector3(0f, 0f, 0f), Quaternion.identity, new Vector3(horizontal, vertical, 1f));
		// A screen exactly 800 pixels wide counts as landscape whatever its orientation. Every
		// other orientation, including face up and face down, falls to the portrait rect.
		if (Screen.width == 800 || Screen.orientation == ScreenOrientation.Landscape || Screen.orientation == ScreenOrientation.LandscapeLeft || Screen.orientation == ScreenOrientation.LandscapeRight)
		{
			if (GUI.Button(new Rect(xPositionLandScape, yPositionLandScape, xSizeLandScape, ySizeLandScape), string.Empty, style_1))
			{
				// DontRequireReceiver lets the click pass without error when no component on this
				// object has a Button method.
				SendMessage("Button", SendMessageOptions.DontRequireReceiver);
			}
		}
		else
		{
			if (GUI.Button(new Rect(xPositionPortrait, yPositionPortrait, xSizePortrait, ySizePortrait), string.Empty, style_1))
			{
				SendMessage("Button", SendMessageOptions.DontRequireReceiver);
			}
		}
	}
	
	public virtual void Main()
	{
	}
}

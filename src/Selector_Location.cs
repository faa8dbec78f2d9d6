/*
 * Draws a style_1 button on a 1920x1080 design canvas and sends "Button" to its own object when
 * clicked. Each frame it moves its landscape rectangle onto the slot for Controller.level.
 */
using UnityEngine;

[System.Serializable]
public class Selector_Location : MonoBehaviour
{
    public  float native_width = 1920;
    public  float native_height = 1080;
    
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
    
    /// <summary>
    /// While false, OnGUI neither draws the button nor reports clicks.
    /// </summary>
    public bool button = true;
    
    public void OnGUI()
    {
        UnityEngine.GUI.depth = depth;
        UnityEngine.GUI.skin = guiSkin;
        
        float ratio_x = Screen.width / native_width;
        float ratio_y = Screen.height / native_height;
        
       	UnityEngine.GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, new Vector3(ratio_x, ratio_y, 1));

		if (button)
        {
			// A screen exactly 800 pixels wide counts as landscape.
			if (Screen.width == 800 || Screen.orientation == ScreenOrientation.LandscapeLeft || Screen.orientation == ScreenOrientation.Landscape || Screen.orientation == ScreenOrientation.LandscapeRight)	
			{
				if (UnityEngine.GUI.Button(new Rect(xPositionLandScape, yPositionLandScape, xSizeLandScape, ySizeLandScape), string.Empty, style_1))
				{
					SendMessage("Button", SendMessageOptions.DontRequireReceiver);
				}
			}
			
			else
			
			{			
				if (UnityEngine.GUI.Button(new Rect(xPositionPortrait, yPositionPortrait, xSizePortrait, ySizePortrait), string.Empty, style_1))
				{
					SendMessage("Button", SendMessageOptions.DontRequireReceiver);
				}
			}
		}
    }
	
	/// <summary>
	/// Only the landscape x and y change here; the portrait rectangle keeps its inspector values
	/// for every level.
	/// </summary>
	public void Update () 
	{
		// Levels 1 to 5 fill a row at y 184.5, with x about 158 to 160 apart from 10.36 to 645.01;
		// levels 6 to 8 start a second row at y 637 that reuses the first three x values.
		if (Controller.level == 1)
		{
			xPositionLandScape = 10.36f;
			yPositionLandScape = 184.5f;
		}
		
		if (Controller.level == 2)
		{
			xPositionLandScape = 168f;
			yPositionLandScape = 184.5f;
		}
		
		if (Controller.level == 3)
		{
			xPositionLandScape = 328.16f;
			yPositionLandScape = 184.5f;
		}
		
		if (Controller.level == 4)
		{
			xPositionLandScape = 487f;
			yPositionLandScape = 184.5f;
		}
		
		if (Controller.level == 5)
		{
			xPositionLandScape = 645.01f;
			yPositionLandScape = 184.5f;
		}
		
		if (Controller.level == 6)
		{
			xPositionLandScape = 10.36f;
			yPositionLandScape = 637f;
		}
		
		if (Controller.level == 7)
		{
			xPositionLandScape = 168f;
			yPositionLandScape = 637f;
		}
		
		// Any level outside 1 to 8 matches no block, so the rectangle stays at its last position.
		if (Controller.level == 8)
		{
			xPositionLandScape = 328.16f;
			yPositionLandScape = 637f;
		}
	}
}

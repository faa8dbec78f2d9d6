/*
 * Draws an image button on a 1920x1080 design canvas that sends "Button" to its own object when
 * clicked. It hides the button whenever the player selected in Controller.Player is flagged 0.
 * Update reads that flag each frame, and OnGUI skips drawing and clicks while buttonActive is
 * false.
 */
using UnityEngine;

[System.Serializable]
public class Selection_Button_Next_GUI : MonoBehaviour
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
    /// Set by Update from the selected player's flag; while false the button is neither drawn nor
    /// clickable.
    /// </summary>
    public bool buttonActive = true;
    
    public void OnGUI()
    {
        UnityEngine.GUI.depth = depth;
        UnityEngine.GUI.skin = guiSkin;
        
        float ratio_x = Screen.width / native_width;
        float ratio_y = Screen.height / native_height;
        
       	UnityEngine.GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, new Vector3(ratio_x, ratio_y, 1));
        
		// A screen exactly 800 pixels wide takes the landscape rectangle regardless of
		// orientation.
		if (Screen.width == 800 || Screen.orientation == ScreenOrientation.LandscapeLeft || Screen.orientation == ScreenOrientation.Landscape || Screen.orientation == ScreenOrientation.LandscapeRight)	
		
        {        
	        // buttonActive is tested first, so when it is false GUI.Button is never called and
	        // nothing is drawn.
	        if (buttonActive && UnityEngine.GUI.Button(new Rect(xPositionLandScape, yPositionLandScape, xSizeLandScape, ySizeLandScape), string.Empty, style_1))
	        {
	            SendMessage("Button", SendMessageOptions.DontRequireReceiver);
	        }
	    }
		
		
		else
		
		{		
			if (buttonActive)
	        {	
		        if (UnityEngine.GUI.Button(new Rect(xPositionPortrait, yPositionPortrait, xSizePortrait, ySizePortrait), string.Empty, style_1))
		        {
		            SendMessage("Button", SendMessageOptions.DontRequireReceiver);
		        }
			}
		}
    }
	
	public void Update () 
	{
		// Each block maps Controller.Player 1 to 10 onto the matching Player01 to Player10 flag: 1
		// shows the button, 0 hides it, and any other flag value leaves buttonActive as it was.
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
		
		// For example, with Player 2 and Player02 at 0 the button disappears on the next GUI pass;
		// if Player02 later becomes 1, it returns.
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
		
		// A Controller.Player outside 1 to 10 matches no block, so buttonActive keeps whatever
		// value it last had.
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
}

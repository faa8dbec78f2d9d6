/*
 * Draws an image button from style_1 on a 1920x1080 design canvas that slides in from the left,
 * and forwards clicks as a "Button" message to components on the same object. Start shifts both
 * rectangles 1000 units left and enables motion after one second. Update slides the rectangle for
 * the current orientation back into place. OnGUI picks that orientation and records it in vertical
 * for Update to use.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class GUI_Texture_EntryCrossPromotion : MonoBehaviour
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

    /// <summary>
    /// Resting x positions saved in Start; Update clamps the sliding rectangles to these.
    /// </summary>
    public float start_x;
    public float start_x_portrait;
    public bool can_show;

    public bool vertical = true;

    public IEnumerator Start()
    {
        can_show = false;

        start_x = xPositionLandScape;
        start_x_portrait = xPositionPortrait;

        xPositionLandScape = -1000 + start_x;
        xPositionPortrait = -1000 + start_x_portrait;

        yield return new WaitForSeconds(1);

        can_show = true;
    }

    public void Update()
    {
        if (can_show)
        {
            if (vertical)
            {
                if (xPositionPortrait < start_x_portrait)
                {
                    // At 3000 units per second the 1000-unit gap closes in about a third of a
                    // second, roughly 50 units per frame at 60 fps.
                    xPositionPortrait = xPositionPortrait + (3000 * Time.deltaTime);
                }

                // The step can overshoot the resting x, so it is snapped back to start_x_portrait
                // exactly.
                if (xPositionPortrait > start_x_portrait)
                {
                    xPositionPortrait = start_x_portrait;
                }
            }

            else
            {
                if (xPositionLandScape < start_x)
                {
                    xPositionLandScape = xPositionLandScape + (3000 * Time.deltaTime);
                }

                if (xPositionLandScape > start_x)
                {
                    xPositionLandScape = start_x;
                }
            }
        }
    }
    
    public void OnGUI()
    {
        UnityEngine.GUI.depth = depth;
        UnityEngine.GUI.skin = guiSkin;

        float ratio_x = Screen.width / native_width;
        float ratio_y = Screen.height / native_height;

        UnityEngine.GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(ratio_x, ratio_y, 1));

        // Only the rectangle for the current layout is drawn and moved; the other stays offset
        // until the layout changes.
        if (Screen.width == 800 || Screen.orientation == ScreenOrientation.LandscapeLeft || Screen.orientation == ScreenOrientation.Landscape || Screen.orientation == ScreenOrientation.LandscapeRight)	
        {
            vertical = false;

            if (UnityEngine.GUI.Button(new Rect(xPositionLandScape, yPositionLandScape, xSizeLandScape, ySizeLandScape), string.Empty, style_1))
            {
                SendMessage("Button", SendMessageOptions.DontRequireReceiver);
            }
        }

        else
        {
            vertical = true;

            if (UnityEngine.GUI.Button(new Rect(xPositionPortrait, yPositionPortrait, xSizePortrait, ySizePortrait), string.Empty, style_1))
            {
                SendMessage("Button", SendMessageOptions.DontRequireReceiver);
            }
        }
    }
}

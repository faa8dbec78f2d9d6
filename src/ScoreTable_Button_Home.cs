/*
 * Sets Controller.canPlay to false and spawns the Loading prefab on a click, detected either by a
 * GUITexture hit test on mouse release or by OnMouseDown.
 */
using UnityEngine;

[System.Serializable]
public class ScoreTable_Button_Home : MonoBehaviour {

	public GameObject Loading;
	
	public virtual void Update () {
		if(Input.GetMouseButtonUp(0) && this.guiTexture.HitTest( Input.mousePosition))
		{
			Controller.canPlay = false;
			MonoBehaviour.Instantiate(Loading);
		}
	}
	
	public virtual void OnMouseDown () {
		Controller.canPlay = false;
		MonoBehaviour.Instantiate(Loading);
	}
	
	public virtual void Main () {
	}
}

/*
 * Loads the scene named "Location" when the button is pressed.
 */
using UnityEngine;

[System.Serializable]
public class Selection_Button_Next : MonoBehaviour {

	public virtual void Button () {
		Application.LoadLevel("Location");
	}
}

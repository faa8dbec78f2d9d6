/*
 * Button plays the attached audio and spawns the assigned loading prefab.
 */
using UnityEngine;

[System.Serializable]
public class ScoreTable_Button_Restart : MonoBehaviour {

	public GameObject loading;

	public virtual void Button () {
		audio.Play ();
		MonoBehaviour.Instantiate(loading);
	}
	
	public virtual void Main () {
	}
}

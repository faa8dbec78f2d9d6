/*
 * Start turns a Controller.level of 0 into 1; Button finds the Controller object, sends it SetInt,
 * plays audio and spawns the loading prefab.
 */
using UnityEngine;

[System.Serializable]
public class ScoreTable_Button_Next : MonoBehaviour {

	public GameObject loading;
	public GameObject controller;

	public virtual void Start () {
		if (Controller.level == 0) {
			Controller.level = 1;
		}
	}
	
	public virtual void Button () {
			controller = GameObject.Find("Controller");
			// controller must be found first, because SetInts sends through that field.
			SetInts ();
			audio.Play ();
			MonoBehaviour.Instantiate(loading);
	}

	public virtual void SetInts () {
		controller.SendMessage ("SetInt", SendMessageOptions.DontRequireReceiver);
	}
	
	public virtual void Main () {
	}
}

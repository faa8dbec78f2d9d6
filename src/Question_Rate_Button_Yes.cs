/*
 * Button opens a fixed store URL through Application.OpenURL; Start stores the object named
 * Controller in a public field.
 */
using UnityEngine;

[System.Serializable]
public class Question_Rate_Button_Yes : MonoBehaviour {

	public GameObject controller;

	public virtual void Start () {
		controller = GameObject.Find("Controller");
	}
	
	public virtual void Button () {
		Application.OpenURL ("market://details?id=com.example.app");
	}
	
	public virtual void Main () {
	}
}

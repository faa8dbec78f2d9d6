/*
 * Dismisses the rate prompt by destroying this object's parent and clearing
 * Controller.showingQuestion, either on the Button message or when escape is released; Start
 * raises the flag.
 */
using UnityEngine;

[System.Serializable]
public class Question_Rate_Button_Exit : MonoBehaviour {

	public virtual void Start () {
		Controller.showingQuestion = true;
	}
	
	public virtual void Button () {
		audio.Play();
		Controller.showingQuestion = false;
		MonoBehaviour.Destroy(transform.parent.gameObject);
	}
	
	public virtual void Update () {
		if (Input.GetKeyUp ("escape")) {
			Controller.showingQuestion = false;
			MonoBehaviour.Destroy(transform.parent.gameObject);		
		} 
	}
	
	public virtual void Main () {
	}
}

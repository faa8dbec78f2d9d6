/*
 * Holds Controller.showingQuestion true while its panel exists; clicking the button or releasing
 * Escape clears the flag and destroys the whole parent panel.
 */
using UnityEngine;

[System.Serializable]
public class Config_Button_Exit : MonoBehaviour 
{		
	public void Start () 
	{
		Controller.showingQuestion = true;
	}

	public void Button () 
	{
		audio.Play ();
		
		Controller.showingQuestion = false;
		
		Destroy (transform.parent.gameObject);
	}

	public void Update ()
	{
		if (Input.GetKeyUp (KeyCode.Escape)) 
		{
			Controller.showingQuestion = false;
			
			Destroy (transform.parent.gameObject);	
		}
	}
}

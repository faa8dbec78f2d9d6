/*
 * Counts each start of this component in Controller.rate and saves the count to PlayerPrefs under
 * Rate. One second later it spawns the rate prompt if the count is exactly 4, 14, 30 or 60.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class Question_Rate_Check : MonoBehaviour {

	public GameObject question_rate;

	public virtual IEnumerator Start () {
		Controller.rate++;
		PlayerPrefs.SetInt ("Rate", Controller.rate);
		yield return new WaitForSeconds (1);
		if (Controller.rate == 4) {
			MonoBehaviour.Instantiate(question_rate);
		}		
		if (Controller.rate == 14) {
			MonoBehaviour.Instantiate(question_rate);
		}		
		if (Controller.rate == 30) {
			MonoBehaviour.Instantiate(question_rate);
		}		
		if (Controller.rate == 60) {
			MonoBehaviour.Instantiate(question_rate);
		}
	}
	
	public virtual void Main () {
	}
}

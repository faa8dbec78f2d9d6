/*
 * Each Button message spawns a new copy of the assigned share prefab.
 */
using UnityEngine;

[System.Serializable]
public class Question_Share_Button_Share : MonoBehaviour {

	public GameObject share;

	public virtual void Button () {
		MonoBehaviour.Instantiate(share);
	}
	
	public virtual void Main () {
	}
}

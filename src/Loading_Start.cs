/*
 * Finds Controller and calls its SetInt after 0.2 seconds. It then waits the given number of
 * seconds more and destroys its own GameObject, so the object lasts about 0.2 plus seconds.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Loading_Start : MonoBehaviour
{
	public GameObject controller;
	
	public int seconds = 1;
	
	public virtual IEnumerator Start()
	{
		controller = GameObject.Find("Controller");
		yield return new WaitForSeconds(0.2f);
		controller.SendMessage("SetInt", SendMessageOptions.DontRequireReceiver);
		yield return new WaitForSeconds(seconds);
		Destroy(gameObject);
	}
	
	public virtual void Main()
	{
	}
}

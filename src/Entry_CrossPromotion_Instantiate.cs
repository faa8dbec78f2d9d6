/*
 * Waits four seconds after the object starts, then spawns one copy of the assigned cross-promotion
 * prefab.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Entry_CrossPromotion_Instantiate : MonoBehaviour 
{
	public GameObject entry_CrossPromotion_01;
	
	private int time = 4;
	
	public IEnumerator Start () 
	{
		yield return new WaitForSeconds (time);
		
		Instantiate (entry_CrossPromotion_01);
	}
}

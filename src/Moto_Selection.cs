/*
 * Destroys any existing object named Moto, then takes that name itself.
 */
using UnityEngine;

[System.Serializable]
public class Moto_Selection : MonoBehaviour {

	public virtual void Start () {
		MonoBehaviour.Destroy(GameObject.Find("Moto"));
		transform.name = "Moto";
	}
	
	public virtual void Main () {
	}
}

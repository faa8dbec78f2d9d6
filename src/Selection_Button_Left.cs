/*
 * Plays a sound, moves the selected player back by one and spawns its moto.
 */
using UnityEngine;

[System.Serializable]
public class Selection_Button_Left : MonoBehaviour {

	public GameObject[] motos;

	public virtual void Button () {
		audio.Play ();
		Controller.Player--;
		// For example, Player 3 becomes 2 and spawns motos[1].
		MonoBehaviour.Instantiate(motos [Controller.Player - 1]);
	}
}

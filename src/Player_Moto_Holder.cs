/*
 * Spins this object slowly about the world Y axis every frame and lets a single-finger drag turn
 * it further, playing its audio while the drag lasts.
 */
using UnityEngine;

[System.Serializable]
public class Player_Moto_Holder : MonoBehaviour {

	public float counter;
	private float h;
	private float v;
	private float horizontalSpeed;
	private float verticalSpeed;

	public Player_Moto_Holder() {
		horizontalSpeed = 2.0f;
		verticalSpeed = 2.0f;
	}
	
	public virtual void Update () {
		transform.Rotate (0, 10 * Time.deltaTime, 0,Space.World);
		if (Input.touchCount == 1) {
			Touch touch = Input.GetTouch (0);
			if (touch.phase == TouchPhase.Moved) {
				// counter grows 10 per second while the finger moves, so drag turning starts only
				// after it passes 1, about a tenth of a second; any non-moving phase resets it.
				counter += 10 * Time.deltaTime;
				if (counter <= 1) {
					return;
				}
				// The turn is twice the horizontal drag, opposite in sign: a 5-pixel drag right
				// turns -10 degrees.
				h = horizontalSpeed * touch.deltaPosition.x;
				transform.Rotate (0, -h, 0,Space.World);
				if (!audio.isPlaying) {
					audio.Play ();
				}
			}
			else {
				counter = 0;
				if (audio.isPlaying) {
					audio.Stop ();
				}
			}
		}
	}
	
	public virtual void Main () {
	}
}

/*
 * Shares static player fall, crash, jump and crouch flags and speed.
 */
using UnityEngine;

[System.Serializable]
public class Player_Handle : MonoBehaviour
{
	public static bool fall;
	public static bool crashed;
	public static bool jumping;
	public static bool crouching;
	public static float speed;
}

/*
 * On a Button message, plays this object's sound and makes its gameMode the current
 * Controller.gameMode, but only if that mode's flag equals 1; otherwise the mode is left as it
 * was.
 */
using System;
using UnityEngine;

[Serializable]
public class GameMode_Button_Select : MonoBehaviour
{
	public int gameMode = 1;
	public virtual void Button()
	{
		audio.Play();
		if (gameMode == 1 && Controller.gameMode01 == 1)
		{
			Controller.gameMode = 1;
		}
		if (gameMode == 2 && Controller.gameMode02 == 1)
		{
			Controller.gameMode = 2;
		}
		if (gameMode == 3 && Controller.gameMode03 == 1)
		{
			Controller.gameMode = 3;
		}
		if (gameMode == 4 && Controller.gameMode04 == 1)
		{
			Controller.gameMode = 4;
		}
	}
	public virtual void Main()
	{
	}
}

/*
 * Declares a component whose only member is an empty Main method, so it adds no behaviour.
 */
using System;
using UnityEngine;

[Serializable]
public class MainMenu_Button_Play_BKP : MonoBehaviour
{
	public virtual void Main()
	{
	}
}

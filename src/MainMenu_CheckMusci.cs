/*
 * Declares a component whose only member is an empty Main method, so it adds no behaviour.
 */
using System;
using UnityEngine;

[Serializable]
public class MainMenu_CheckMusci : MonoBehaviour
{
	public virtual void Main()
	{
	}
}

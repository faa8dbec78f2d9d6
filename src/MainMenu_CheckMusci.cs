using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class MainMenu_CheckMusci : MonoBehaviour
{
	public virtual void Main()
	{
	}
}

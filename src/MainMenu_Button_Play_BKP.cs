using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class MainMenu_Button_Play_BKP : MonoBehaviour
{
	public virtual void Main()
	{
	}
}

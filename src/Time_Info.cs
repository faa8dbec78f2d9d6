using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class Time_Info : MonoBehaviour
{
	public virtual void Main()
	{
	}
}

/*
 * A component with only an empty Main method, so attaching it gives no behaviour.
 */
using System;
using UnityEngine;

[Serializable]
public class Time_Info : MonoBehaviour
{
	public virtual void Main()
	{
	}
}

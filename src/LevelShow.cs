/*
 * A component whose Start and Update hooks are empty, so it adds no behaviour.
 */
using System;
using UnityEngine;

[Serializable]
public class LevelShow : MonoBehaviour
{
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void Main()
	{
	}
}

using System;
using UnityEngine;
using Boo.Lang.Runtime;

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

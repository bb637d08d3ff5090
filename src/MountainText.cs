/*
 * Turns this object's material black on Awake, before any Start runs, and has no other behaviour.
 */
using System;
using UnityEngine;

[Serializable]
public class MountainText : MonoBehaviour
{
	public MountainText()
	{
	}
	
	public virtual void Awake()
	{
		base.renderer.material.color = Color.black;
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void Main()
	{
	}
}

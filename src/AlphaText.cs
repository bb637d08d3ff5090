/*
 * Sets this object's material to white when it wakes and otherwise does nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class AlphaText : MonoBehaviour
{
	public AlphaText()
	{
	}
	
	public virtual void Awake()
	{
		base.renderer.material.color = Color.white;
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void Main()
	{
	}
}

/*
 * Empty component with no behaviour beyond an empty Main method.
 */
using System;
using UnityEngine;

[Serializable]
public class BuildHouse : MonoBehaviour
{
	public BuildHouse()
	{
	}
	
	public virtual void Main()
	{
	}
}

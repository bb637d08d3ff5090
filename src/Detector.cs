/*
 * Carries one flag that FallenVoxels sets so each coloured cube scores only once.
 */
using System;
using UnityEngine;

[Serializable]
public class Detector : MonoBehaviour
{
	public bool hasCollided;
	
	public Detector()
	{
	}
}

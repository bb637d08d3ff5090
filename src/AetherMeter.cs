/*
 * Holds the player's aether as a current and maximum pair and shows it on a TextMesh. Clicker
 * spends one point per placed brick and then calls NewValue to clamp and redraw.
 */
using System;
using UnityEngine;

[Serializable]
public class AetherMeter : MonoBehaviour
{
	public int aetherCurrent;
	
	public int aetherMax;
	
	public AetherMeter()
	{
		// Starts at 10 of 100.
		this.aetherCurrent = 10;
		this.aetherMax = 100;
	}
	
	public virtual void Start()
	{
		base.renderer.material.color = new Color(89F / 255, 121F / 255, 221F / 255);
		this.ShowValue();
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void ShowValue()
	{
		((TextMesh)this.GetComponent(typeof(TextMesh))).text = ((TextMesh)this.GetComponent(typeof(TextMesh))).text + this.aetherCurrent.ToString() + " of " + this.aetherMax.ToString();
	}
	
	/// <summary>
	/// Clamps into 0..max before redrawing, e.g. 105 of 100 becomes 100.
	/// </summary>
	public virtual void NewValue()
	{
		if (this.aetherCurrent < 0)
		{
			this.aetherCurrent = 0;
		}
		if (this.aetherCurrent > this.aetherMax)
		{
			this.aetherCurrent = this.aetherMax;
		}
		((TextMesh)this.GetComponent(typeof(TextMesh))).text = "Æther: " + this.aetherCurrent.ToString() + " of " + this.aetherMax.ToString();
	}
	
	public virtual void Main()
	{
	}
}

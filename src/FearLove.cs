/*
 * Shows an integer gauge as text, coloured red below -200, cyan above 200 and green in between,
 * and keeps it within -800..800.
 */
using System;
using UnityEngine;

[Serializable]
public class FearLove : MonoBehaviour
{
	public int flValue;
	
	public FearLove()
	{
	}
	
	public virtual void Start()
	{
		this.flValue = 0;
		base.renderer.material.color = Color.green;
	}
	
	public virtual void Update()
	{
		if (this.flValue >= -200 && this.flValue <= 200)
		{
			base.renderer.material.color = Color.green;
		}
		else if (this.flValue < -200)
		{
			base.renderer.material.color = Color.red;
		}
		else if (this.flValue > 200)
		{
			base.renderer.material.color = Color.cyan;
		}
		((TextMesh)this.GetComponent(typeof(TextMesh))).text = this.flValue.ToString();
		// Clamping runs after the text is set, so an out-of-range value is shown for one frame
		// before it is pulled back.
		if (this.flValue < -800)
		{
			this.flValue = -800;
		}
		if (this.flValue > 800)
		{
			this.flValue = 800;
		}
	}
	
	public virtual void Main()
	{
	}
}

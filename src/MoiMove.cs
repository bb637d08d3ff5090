/*
 * Waits until 4.3 seconds of real time have passed, then eases this object toward 100 units right
 * of its start and destroys it once x reaches 50.
 */
using System;
using UnityEngine;

[Serializable]
public class MoiMove : MonoBehaviour
{
	private float pos;
	
	public MoiMove()
	{
	}
	
	public virtual void Start()
	{
		this.pos = this.transform.position.x + 100;
	}
	
	public virtual void Update()
	{
		if (!(Time.realtimeSinceStartup < 4.3F))
		{
			this.transform.position = Vector3.Lerp(this.transform.position, new Vector3(this.pos, this.transform.position.y, this.transform.position.z), Time.deltaTime);
		}
		if (!(this.transform.position.x < 50))
		{
			Destroy(this.gameObject);
		}
	}
	
	public virtual void Main()
	{
	}
}

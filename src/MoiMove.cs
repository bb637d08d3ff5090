using System;
using UnityEngine;

/// <summary>
/// After 4.3 seconds of real time, eases toward start x + 100 and is destroyed once x reaches 50.
/// </summary>
[Serializable]
public class MoiMove : MonoBehaviour
{
	private float pos;
	
	public MoiMove()
	{
	}
	
	public virtual void Start()
	{
		this.pos = ((Component)this).transform.position.x + 100;
	}
	
	public virtual void Update()
	{
		if (!(UnityEngine.Time.realtimeSinceStartup < ((float)43 / 10)))
		{
			((Component)this).transform.position = UnityEngine.Vector3.Lerp(((Component)this).transform.position, new Vector3(this.pos, ((Component)this).transform.position.y, ((Component)this).transform.position.z), UnityEngine.Time.deltaTime);
		}
		if (!(((Component)this).transform.position.x < 50))
		{
			UnityEngine.Object.Destroy(((Component)this).gameObject);
		}
	}
	
	public virtual void Main()
	{
	}
}

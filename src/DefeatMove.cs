using System;
using UnityEngine;

/// <summary>
/// On defeat, lerps this object's x toward 0 each frame; once x is at or below 0.5, any mouse
/// button reloads level 0.
/// </summary>
[Serializable]
public class DefeatMove : MonoBehaviour
{
	public TakeTurns takeTurns;
	
	public float pos;
	
	public DefeatMove()
	{
	}
	
	public virtual void Start()
	{
		this.pos = 0;
		GameObject gameObject = GameObject.Find("GameObject");
		this.takeTurns = (TakeTurns)gameObject.GetComponent("TakeTurns");
	}
	
	public virtual void Update()
	{
		if (this.takeTurns.defeat)
		{
			((Component)this).transform.position = UnityEngine.Vector3.Lerp(((Component)this).transform.position, new Vector3(this.pos, ((Component)this).transform.position.y, ((Component)this).transform.position.z), UnityEngine.Time.deltaTime);
			if (!(((Component)this).transform.position.x > ((float)50 / 100)))
			{
				if (UnityEngine.Input.GetMouseButtonDown(0) || UnityEngine.Input.GetMouseButtonDown(1) || UnityEngine.Input.GetMouseButtonDown(2))
				{
					UnityEngine.Application.LoadLevel(0);
				}
			}
		}
	}
	
	public virtual void Main()
	{
	}
}

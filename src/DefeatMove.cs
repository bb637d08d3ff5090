/*
 * Once TakeTurns reports defeat, slides this object along x toward zero and, when it is close
 * enough, reloads scene 0 on any mouse click.
 */
using System;
using UnityEngine;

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
		GameObject gameObj = GameObject.Find("GameObject");
		this.takeTurns = (TakeTurns)gameObj.GetComponent("TakeTurns");
	}
	
	public virtual void Update()
	{
		if (this.takeTurns.defeat)
		{
			// Each frame it moves a deltaTime fraction of the remaining gap, so it eases in
			// without quite reaching zero.
			this.transform.position = Vector3.Lerp(this.transform.position, new Vector3(this.pos, this.transform.position.y, this.transform.position.z), Time.deltaTime);
			if (!(this.transform.position.x > 0.5F))
			{
				if (Input.GetMouseButtonDown(0) || Input.GetMouseButtonDown(1) || Input.GetMouseButtonDown(2))
				{
					Application.LoadLevel(0);
				}
			}
		}
	}
	
	public virtual void Main()
	{
	}
}

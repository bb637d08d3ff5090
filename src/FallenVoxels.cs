/*
 * Reacts to cubes landing on this object. Plain grey cubes are removed, and red ones cost 50 on
 * the FearLove gauge and are removed. Cyan, blue and green ones add 40, 20 and 80 and stay in
 * place. Start looks up the gauge and CreateBricks by scene object name, so those objects must
 * exist by then.
 */
using System;
using UnityEngine;

[Serializable]
public class FallenVoxels : MonoBehaviour
{
	public string certainGameObjectName;
	
	public GameObject fLove;
	
	public FearLove fearLove;
	
	public CreateBricks createBricks;
	
	public bool detectShit;
	
	public FallenVoxels()
	{
		this.certainGameObjectName = "Alayer";
	}
	
	public virtual void Start()
	{
		this.fLove = GameObject.Find("FLValue");
		this.fearLove = (FearLove)this.fLove.GetComponent("FearLove");
		GameObject gameObj = GameObject.Find("GameObject");
		this.createBricks = (CreateBricks)gameObj.GetComponent("CreateBricks");
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void OnCollisionEnter(Collision collision)
	{
		// A cube named GreyCube that carries one of the four colours matches none of the branches
		// and is left alone.
		if (collision.gameObject.name == "GreyCube" && collision.gameObject.renderer.material.color != Color.red && collision.gameObject.renderer.material.color != Color.blue && collision.gameObject.renderer.material.color != Color.green && collision.gameObject.renderer.material.color != Color.cyan)
		{
			Destroy(collision.gameObject);
		}
		else if (collision.gameObject.name == "RedCube")
		{
			this.fearLove.flValue = this.fearLove.flValue - 50;
			Destroy(collision.gameObject);
			this.detectShit = true;
		}
		else if (collision.gameObject.name == "CyanCube" && !((Detector)collision.gameObject.collider.GetComponent(typeof(Detector))).hasCollided)
		{
			// The Detector flag stops a resting cube from scoring again on later collisions; this
			// branch relies on the cube having a Detector component.
			this.fearLove.flValue = this.fearLove.flValue + 40;
			((Detector)collision.gameObject.collider.GetComponent(typeof(Detector))).hasCollided = true;
			this.detectShit = true;
		}
		else if (collision.gameObject.name == "BlueCube" && !((Detector)collision.gameObject.collider.GetComponent(typeof(Detector))).hasCollided)
		{
			this.fearLove.flValue = this.fearLove.flValue + 20;
			((Detector)collision.gameObject.collider.GetComponent(typeof(Detector))).hasCollided = true;
			this.detectShit = true;
		}
		else if (collision.gameObject.name == "GreenCube" && !((Detector)collision.gameObject.collider.GetComponent(typeof(Detector))).hasCollided)
		{
			this.fearLove.flValue = this.fearLove.flValue + 80;
			((Detector)collision.gameObject.collider.GetComponent(typeof(Detector))).hasCollided = true;
			this.detectShit = true;
		}
	}
	
	public virtual void Main()
	{
	}
}

/*
 * Acts as a thin, invisible click target sitting on top of a brick column. Start finds the shared
 * TakeTurns, CreateBricks and AetherMeter objects by scene name and builds a hidden translucent
 * preview cube. Update turns the click collider on only where a brick can be stacked. A click
 * places a brick, records it in CreateBricks.globalArray, spawns a new Clicker on top of it and
 * spends one aether.
 */
using System;
using UnityEngine;

[Serializable]
public class Clicker : MonoBehaviour
{
	public TakeTurns takeTurns;
	
	public CreateBricks createBricks;
	
	public GameObject cube1;
	
	public AetherMeter aetherMeter;
	
	public Clicker()
	{
	}
	
	public virtual void Start()
	{
		GameObject gameObj = GameObject.Find("GameObject");
		this.takeTurns = (TakeTurns)gameObj.GetComponent("TakeTurns");
		this.createBricks = (CreateBricks)gameObj.GetComponent("CreateBricks");
		Shader shader = Shader.Find("Transparent/Diffuse");
		this.cube1 = GameObject.CreatePrimitive(PrimitiveType.Cube);
		this.cube1.name = "TemporaryCube";
		// The preview cube uses a transparent shader and alpha 100/255 so it reads as a ghost of
		// the brick to be placed; its collider is off so it never intercepts clicks.
		this.cube1.renderer.material.color = new Color(89F / 255, 121F / 255, 221F / 255);
		Color color = this.cube1.renderer.material.color;
		color.a = 100F / 255;
		this.cube1.renderer.material.color = color;
		this.cube1.renderer.material.shader = shader;
		this.cube1.transform.position = new Vector3(this.transform.position.x, this.transform.position.y + 0.5F, this.transform.position.z);
		this.cube1.collider.enabled = false;
		this.cube1.renderer.enabled = false;
		GameObject aetherMeterObject = GameObject.Find("AetherMeter");
		this.aetherMeter = (AetherMeter)aetherMeterObject.GetComponent("AetherMeter");
	}
	
	public virtual void Update()
	{
		// Cells are found by truncating world coordinates: a clicker at y 7.5 checks cell y 7
		// below and y 8 above. The target stays off when there is no brick below, when the brick
		// below has a Rigidbody, or when the cell above is already taken.
		if (this.createBricks.globalArray[(int)this.transform.position.x, (int)(this.transform.position.y - 0.5F), (int)this.transform.position.z] == null || this.createBricks.globalArray[(int)this.transform.position.x, (int)(this.transform.position.y - 0.5F), (int)this.transform.position.z] != null && this.createBricks.globalArray[(int)this.transform.position.x, (int)(this.transform.position.y - 0.5F), (int)this.transform.position.z].gameObject.GetComponent(typeof(Rigidbody)) != null || this.createBricks.globalArray[(int)this.transform.position.x, (int)(this.transform.position.y + 0.5F), (int)this.transform.position.z] != null)
		{
			this.gameObject.collider.enabled = false;
		}
		else
		{
			this.gameObject.collider.enabled = true;
		}
	}
	
	public virtual void OnMouseUpAsButton()
	{
		// Placing needs the player's turn, spare aether, CreateBricks.okPlay and no defeat;
		// OnMouseEnter shows the preview under the same test.
		if (this.takeTurns.playerTurn && !this.takeTurns.machineTurn && this.aetherMeter.aetherCurrent > 0 && this.createBricks.okPlay && !this.takeTurns.defeat)
		{
			GameObject cube = GameObject.CreatePrimitive(PrimitiveType.Cube);
			float grey = UnityEngine.Random.Range(150F, 225F);
			cube.renderer.material.color = new Color(grey / 255, grey / 255, grey / 255);
			this.createBricks.GenericRandom(cube);
			cube.transform.position = new Vector3(this.transform.position.x, this.transform.position.y + 0.5F, this.transform.position.z);
			// Recording the brick makes this clicker see the cell above as occupied, so its own
			// Update turns it off from the next frame.
			this.createBricks.globalArray[(int)this.transform.position.x, (int)(this.transform.position.y + 0.5F), (int)this.transform.position.z] = cube.transform;
			// Front-row bricks get the same components that FrontLayer gives the initial front
			// row.
			if (this.transform.position.z == 0)
			{
				cube.AddComponent("SingleCube");
				cube.AddComponent("Detector");
			}
			GameObject clicker = new GameObject("Clicker");
			clicker.AddComponent("BoxCollider");
			clicker.AddComponent("Clicker");
			((BoxCollider)clicker.collider).size = new Vector3(1, 0.05F, 1);
			clicker.transform.position = new Vector3(cube.transform.position.x, cube.transform.position.y + 0.5F, cube.transform.position.z);
			// The spend comes after the check that aether is above 0, so it cannot go negative
			// here; NewValue then redraws the meter.
			this.aetherMeter.aetherCurrent = this.aetherMeter.aetherCurrent - 1;
			this.aetherMeter.NewValue();
		}
	}
	
	public virtual void OnMouseEnter()
	{
		if (this.takeTurns.playerTurn && !this.takeTurns.machineTurn && this.createBricks.okPlay && this.aetherMeter.aetherCurrent > 0 && !this.takeTurns.defeat)
		{
			this.cube1.renderer.enabled = true;
		}
	}
	
	public virtual void OnMouseExit()
	{
		this.cube1.renderer.enabled = false;
	}
	
	public virtual void Main()
	{
	}
}

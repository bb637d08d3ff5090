using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

/// <summary>
/// Builds the level and owns the 50x50x50 grid indexed [x, y, z], which holds each placed cube's
/// Transform or null.
/// </summary>
[Serializable]
public class CreateBricks : MonoBehaviour
{
	public Transform[,,] globalArray;
	
	public int redRareness;
	
	public int blueRareness;
	
	public int cyanRareness;
	
	public int greenRareness;
	
	public int turnClicks;
	
	public bool allowClicks;
	
	public bool doneClicker1;
	
	public bool doneClicker2;
	
	public int highPoint1;
	
	public int highPoint2;
	
	public bool okPlay;
	
	public CreateBricks()
	{
		this.globalArray = (Transform[,,])Array.CreateInstance(typeof(Transform), 50, 50, 50);
		this.allowClicks = true;
		// Side walls are 7 cubes high, the middle wall 10.
		this.highPoint1 = 7;
		this.highPoint2 = 10;
	}
	
	/// <summary>
	/// For each of five rows z = 0..4: side walls at x 1..3 and 11..13, middle wall at x 4..10,
	/// each with a Clicker pad on top.
	/// </summary>
	public virtual void Start()
	{
		for (int i = 0; i < 5; i++)
		{
			// Runs exactly once: j starts at highPoint1 + 2, and setting it to 0 ends the loop.
			for (int j = this.highPoint1 + 2; j == this.highPoint1 + 2; j = 0) 
			{
				for (int k = 1; k < 4; k++)
				{
					GameObject gameObject1 = new GameObject("Clicker");
					gameObject1.AddComponent("BoxCollider");
					gameObject1.AddComponent("Clicker");
					RuntimeServices.SetProperty(gameObject1.collider, "size", new Vector3(1, 0.05F, 1));
					// y = highPoint1 + 2 - 1.5 = 7.5, the top face of the cube at y = 7.
					gameObject1.transform.position = new Vector3(k, j - 1.5F, i);
				}
				for (int l = 11; l < 14; l++)
				{
					GameObject gameObject2 = new GameObject("Clicker");
					gameObject2.AddComponent("BoxCollider");
					gameObject2.AddComponent("Clicker");
					RuntimeServices.SetProperty(gameObject2.collider, "size", new Vector3(1, 0.05F, 1));
					gameObject2.transform.position = new Vector3(l, j - 1.5F, i);
				}
			}
			// Single pass as above; the pad lands at 10 + 2 - 1.5 = 10.5, atop the middle wall.
			for (int m = this.highPoint2 + 2; m == this.highPoint2 + 2; m = 0) 
			{
				for (int n = 4; n < 11; n++)
				{
					GameObject gameObject3 = new GameObject("Clicker");
					gameObject3.AddComponent("BoxCollider");
					gameObject3.AddComponent("Clicker");
					RuntimeServices.SetProperty(gameObject3.collider, "size", new Vector3(1, 0.05F, 1));
					gameObject3.transform.position = new Vector3(n, m - 1.5F, i);
				}
			}
			for (int i1 = 1; i1 < this.highPoint1 + 1; i1++)
			{
				for (int j1 = 1; j1 < 4; j1++)
				{
					// Grey shade is random in 150..225 of 255, so plain cubes vary slightly.
					GameObject gameObject4 = GameObject.CreatePrimitive(PrimitiveType.Cube);
					float float1 = UnityEngine.Random.Range(150F, 225F);
					gameObject4.renderer.material.color = new Color(float1 / 255, float1 / 255, float1 / 255);
					this.RuntimeRandom(gameObject4);
					gameObject4.transform.position = new Vector3(j1, i1, i);
					this.globalArray[j1, i1, i] = gameObject4.transform;
				}
				for (int k1 = 11; k1 < 14; k1++)
				{
					GameObject gameObject5 = GameObject.CreatePrimitive(PrimitiveType.Cube);
					float float2 = UnityEngine.Random.Range(150F, 225F);
					gameObject5.renderer.material.color = new Color(float2 / 255, float2 / 255, float2 / 255);
					this.RuntimeRandom(gameObject5);
					gameObject5.transform.position = new Vector3(k1, i1, i);
					this.globalArray[k1, i1, i] = gameObject5.transform;
				}
			}
			for (int l1 = 1; l1 < this.highPoint2 + 1; l1++) 
			{
				for (int m1 = 4; m1 < 11; m1++) 
				{
					GameObject gameObject6 = GameObject.CreatePrimitive(PrimitiveType.Cube);
					float float3 = UnityEngine.Random.Range(150F, 225F);
					gameObject6.renderer.material.color = new Color(float3 / 255, float3 / 255, float3 / 255);
					this.RuntimeRandom(gameObject6);
					gameObject6.transform.position = new Vector3(m1, l1, i);
					this.globalArray[m1, l1, i] = gameObject6.transform;
				}
			}
		}
		// Must follow building all five rows, because FrontLayer reads cells at z 1..4.
		this.FrontLayer();
	}
	
	public virtual void FixedUpdate()
	{
	}
	
	public virtual void Update()
	{
	}
	
	/// <summary>
	/// A hit on an empty cell only rerolls the coordinates; nothing is marked on that call.
	/// </summary>
	public virtual void RandomizeVoxels()
	{
		int num1 = UnityEngine.Random.Range(0, 50);
		int num2 = UnityEngine.Random.Range(0, 50);
		int num3 = UnityEngine.Random.Range(0, 50);
		if (this.globalArray[num1, num2, num3] == null)
		{
			num1 = UnityEngine.Random.Range(0, 50);
			num2 = UnityEngine.Random.Range(0, 50);
			num3 = UnityEngine.Random.Range(0, 50);
		}
		else
		{
			this.globalArray[num1, num2, num3].gameObject.name = "Arbeiten";
			this.globalArray[num1, num2, num3].gameObject.renderer.material.color = Color.red;
		}
	}
	
	/// <summary>
	/// Range(0, n) with ints yields 0..n-1, so each colour comes up with odds 1/n; a rareness of 1
	/// or less never gives one.
	/// </summary>
	public virtual void RuntimeRandom(object itake)
	{
		int num1 = UnityEngine.Random.Range(0, this.redRareness);
		int num2 = UnityEngine.Random.Range(0, this.blueRareness);
		int num3 = UnityEngine.Random.Range(0, this.cyanRareness);
		int num4 = UnityEngine.Random.Range(0, this.greenRareness);
		// Checks are independent, so a later colour overwrites an earlier one and the last match
		// decides.
		if (num1 == 1)
		{
			Color color = Color.red;
			object rendererValue = UnityRuntimeServices.GetProperty(itake, "renderer");
			object materialValue = UnityRuntimeServices.GetProperty(rendererValue, "material");
			RuntimeServices.SetProperty(materialValue, "color", color);
			// Writes the changed values back up the chain for the UnityScript runtime.
			UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]{new UnityRuntimeServices.MemberValueTypeChange(rendererValue, "material", materialValue), new UnityRuntimeServices.MemberValueTypeChange(itake, "renderer", rendererValue)});
			RuntimeServices.SetProperty(itake, "name", "ArbeitenRed");
		}
		if (num2 == 1)
		{
			Color color = Color.blue;
			object rendererValue = UnityRuntimeServices.GetProperty(itake, "renderer");
			object materialValue = UnityRuntimeServices.GetProperty(rendererValue, "material");
			RuntimeServices.SetProperty(materialValue, "color", color);
			UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]{new UnityRuntimeServices.MemberValueTypeChange(rendererValue, "material", materialValue), new UnityRuntimeServices.MemberValueTypeChange(itake, "renderer", rendererValue)});
			RuntimeServices.SetProperty(itake, "name", "ArbeitenBlue");
		}
		if (num3 == 1)
		{
			Color color = Color.cyan;
			object rendererValue = UnityRuntimeServices.GetProperty(itake, "renderer");
			object materialValue = UnityRuntimeServices.GetProperty(rendererValue, "material");
			RuntimeServices.SetProperty(materialValue, "color", color);
			UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]{new UnityRuntimeServices.MemberValueTypeChange(rendererValue, "material", materialValue), new UnityRuntimeServices.MemberValueTypeChange(itake, "renderer", rendererValue)});
			RuntimeServices.SetProperty(itake, "name", "ArbeitenCyan");
		}
		if (num4 == 1)
		{
			Color color = Color.green;
			object rendererValue = UnityRuntimeServices.GetProperty(itake, "renderer");
			object materialValue = UnityRuntimeServices.GetProperty(rendererValue, "material");
			RuntimeServices.SetProperty(materialValue, "color", color);
			UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]{new UnityRuntimeServices.MemberValueTypeChange(rendererValue, "material", materialValue), new UnityRuntimeServices.MemberValueTypeChange(itake, "renderer", rendererValue)});
			RuntimeServices.SetProperty(itake, "name", "ArbeitenGreen");
		}
	}
	
	/// <summary>
	/// Lowers each bound (red by 3, blue 6, cyan 10, green 25), so placed cubes turn rare more
	/// often; with a rareness of 30, green is 1 in 5.
	/// </summary>
	public virtual void GenericRandom(object itake)
	{
		int num1 = UnityEngine.Random.Range(0, this.redRareness - 3);
		int num2 = UnityEngine.Random.Range(0, this.blueRareness - 6);
		int num3 = UnityEngine.Random.Range(0, this.cyanRareness - 10);
		int num4 = UnityEngine.Random.Range(0, this.greenRareness - 25);
		if (num1 == 1)
		{
			Color color = Color.red;
			object rendererValue = UnityRuntimeServices.GetProperty(itake, "renderer");
			object materialValue = UnityRuntimeServices.GetProperty(rendererValue, "material");
			RuntimeServices.SetProperty(materialValue, "color", color);
			UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]{new UnityRuntimeServices.MemberValueTypeChange(rendererValue, "material", materialValue), new UnityRuntimeServices.MemberValueTypeChange(itake, "renderer", rendererValue)});
			RuntimeServices.SetProperty(itake, "name", "ArbeitenRed");
		}
		if (num2 == 1)
		{
			Color color = Color.blue;
			object rendererValue = UnityRuntimeServices.GetProperty(itake, "renderer");
			object materialValue = UnityRuntimeServices.GetProperty(rendererValue, "material");
			RuntimeServices.SetProperty(materialValue, "color", color);
			UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]{new UnityRuntimeServices.MemberValueTypeChange(rendererValue, "material", materialValue), new UnityRuntimeServices.MemberValueTypeChange(itake, "renderer", rendererValue)});
			RuntimeServices.SetProperty(itake, "name", "ArbeitenBlue");
		}
		if (num3 == 1)
		{
			Color color = Color.cyan;
			object rendererValue = UnityRuntimeServices.GetProperty(itake, "renderer");
			object materialValue = UnityRuntimeServices.GetProperty(rendererValue, "material");
			RuntimeServices.SetProperty(materialValue, "color", color);
			UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]{new UnityRuntimeServices.MemberValueTypeChange(rendererValue, "material", materialValue), new UnityRuntimeServices.MemberValueTypeChange(itake, "renderer", rendererValue)});
			RuntimeServices.SetProperty(itake, "name", "ArbeitenCyan");
		}
		if (num4 == 1)
		{
			Color color = Color.green;
			object rendererValue = UnityRuntimeServices.GetProperty(itake, "renderer");
			object materialValue = UnityRuntimeServices.GetProperty(rendererValue, "material");
			RuntimeServices.SetProperty(materialValue, "color", color);
			UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]{new UnityRuntimeServices.MemberValueTypeChange(rendererValue, "material", materialValue), new UnityRuntimeServices.MemberValueTypeChange(itake, "renderer", rendererValue)});
			RuntimeServices.SetProperty(itake, "name", "ArbeitenGreen");
		}
	}
	
	/// <summary>
	/// Every occupied front cell (z == 0) is renamed and gets SingleCube, Detector and
	/// ShowArrayPosition.
	/// </summary>
	public virtual void FrontLayer()
	{
		for (int i = 0; i < 50; i++)
		{
			for (int j = 0; j < 50; j++)
			{
				if (this.globalArray[i, j, 0] != null)
				{
					this.globalArray[i, j, 0].gameObject.name = "Alayer";
					this.globalArray[i, j, 0].gameObject.AddComponent("SingleCube");
					this.globalArray[i, j, 0].gameObject.AddComponent("Detector");
					this.globalArray[i, j, 0].gameObject.AddComponent("ShowArrayPosition");
					// Assumes each front cube has cubes behind it at z 1..4; an empty cell there
					// makes .gameObject fail.
					this.globalArray[i, j, 1].gameObject.AddComponent("ShowArrayPosition");
					this.globalArray[i, j, 2].gameObject.AddComponent("ShowArrayPosition");
					this.globalArray[i, j, 3].gameObject.AddComponent("ShowArrayPosition");
					this.globalArray[i, j, 4].gameObject.AddComponent("ShowArrayPosition");
				}
			}
		}
	}
	
	public virtual void Main()
	{
	}
}

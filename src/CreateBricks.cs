/*
 * Builds the playing field and owns the shared 50x50x50 grid of brick transforms that Clicker
 * reads and writes. Start raises five identical rows along z: columns seven bricks high at x 1..3
 * and 11..13, and a middle ten high at x 4..10. It places a thin Clicker half a unit above the top
 * of each column and then hands the front row to FrontLayer. Every brick starts a random light
 * grey and may be recoloured by RuntimeRandom, while bricks placed later by Clicker go through
 * GenericRandom instead.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class CreateBricks : MonoBehaviour
{
	/// <summary>
	/// Indexed [x, y, z] by integer world position; each index must stay within 0..49.
	/// </summary>
	public Transform[,,] globalArray;
	
	/// <summary>
	/// Each rareness N gives a 1-in-N chance of that colour per brick in RuntimeRandom, because
	/// integer Random.Range(0, N) excludes N; below 2 the roll can never be 1.
	/// </summary>
	public int redRareness;
	
	public int blueRareness;
	
	public int cyanRareness;
	
	public int greenRareness;
	
	public int turnClicks;
	
	public bool allowClicks;
	
	public bool doneClicker1;
	
	public bool doneClicker2;
	
	/// <summary>
	/// Heights of the side columns and of the middle column; Start builds bricks at y 1 through
	/// these values.
	/// </summary>
	public int highPoint1;
	
	public int highPoint2;
	
	public bool okPlay;
	
	public CreateBricks()
	{
		this.globalArray = (Transform[,,])Array.CreateInstance(typeof(Transform), 50, 50, 50);
		this.allowClicks = true;
		this.highPoint1 = 7;
		this.highPoint2 = 10;
	}
	
	public virtual void Start()
	{
		for (int z = 0; z < 5; z++)
		{
			// Runs exactly once: j starts equal to the test value and the step sets it to 0, so
			// the loop acts as a scoped assignment of highPoint1 + 2.
			for (int j = this.highPoint1 + 2; j == this.highPoint1 + 2; j = 0) 
			{
				for (int x = 1; x < 4; x++)
				{
					GameObject clicker = new GameObject("Clicker");
					clicker.AddComponent("BoxCollider");
					clicker.AddComponent("Clicker");
					((BoxCollider)clicker.collider).size = new Vector3(1, 0.05F, 1);
					// j - 1.5 equals highPoint1 + 0.5, the top face of the brick at y =
					// highPoint1, e.g. 7.5 with the default of 7.
					clicker.transform.position = new Vector3(x, j - 1.5F, z);
				}
				for (int x = 11; x < 14; x++)
				{
					GameObject clicker = new GameObject("Clicker");
					clicker.AddComponent("BoxCollider");
					clicker.AddComponent("Clicker");
					((BoxCollider)clicker.collider).size = new Vector3(1, 0.05F, 1);
					clicker.transform.position = new Vector3(x, j - 1.5F, z);
				}
			}
			for (int m = this.highPoint2 + 2; m == this.highPoint2 + 2; m = 0) 
			{
				for (int x = 4; x < 11; x++)
				{
					GameObject clicker = new GameObject("Clicker");
					clicker.AddComponent("BoxCollider");
					clicker.AddComponent("Clicker");
					((BoxCollider)clicker.collider).size = new Vector3(1, 0.05F, 1);
					// Same placement for the middle: 10.5 sits on top of the brick at y 10.
					clicker.transform.position = new Vector3(x, m - 1.5F, z);
				}
			}
			for (int y = 1; y < this.highPoint1 + 1; y++)
			{
				for (int x = 1; x < 4; x++)
				{
					GameObject cube = GameObject.CreatePrimitive(PrimitiveType.Cube);
					// A grey level between 150 and 225 out of 255 keeps plain bricks light;
					// RuntimeRandom may then overwrite the colour.
					float grey = UnityEngine.Random.Range(150F, 225F);
					cube.renderer.material.color = new Color(grey / 255, grey / 255, grey / 255);
					this.RuntimeRandom(cube);
					cube.transform.position = new Vector3(x, y, z);
					// Stored so that Clicker and FrontLayer can look the brick up by integer
					// position.
					this.globalArray[x, y, z] = cube.transform;
				}
				for (int x = 11; x < 14; x++)
				{
					GameObject cube = GameObject.CreatePrimitive(PrimitiveType.Cube);
					float grey = UnityEngine.Random.Range(150F, 225F);
					cube.renderer.material.color = new Color(grey / 255, grey / 255, grey / 255);
					this.RuntimeRandom(cube);
					cube.transform.position = new Vector3(x, y, z);
					this.globalArray[x, y, z] = cube.transform;
				}
			}
			for (int y = 1; y < this.highPoint2 + 1; y++) 
			{
				for (int x = 4; x < 11; x++) 
				{
					GameObject cube = GameObject.CreatePrimitive(PrimitiveType.Cube);
					float grey = UnityEngine.Random.Range(150F, 225F);
					cube.renderer.material.color = new Color(grey / 255, grey / 255, grey / 255);
					this.RuntimeRandom(cube);
					cube.transform.position = new Vector3(x, y, z);
					this.globalArray[x, y, z] = cube.transform;
				}
			}
		}
		// Runs only after all five z rows exist, because FrontLayer reaches into z 1..4 behind
		// every front cell.
		this.FrontLayer();
	}
	
	public virtual void FixedUpdate()
	{
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void RandomizeVoxels()
	{
		// Picks one random cell and, if it holds a brick, renames it Arbeiten and paints it red;
		// an empty pick changes nothing.
		int x = UnityEngine.Random.Range(0, 50);
		int y = UnityEngine.Random.Range(0, 50);
		int z = UnityEngine.Random.Range(0, 50);
		if (this.globalArray[x, y, z] == null)
		{
			x = UnityEngine.Random.Range(0, 50);
			y = UnityEngine.Random.Range(0, 50);
			z = UnityEngine.Random.Range(0, 50);
		}
		else
		{
			this.globalArray[x, y, z].gameObject.name = "Arbeiten";
			this.globalArray[x, y, z].gameObject.renderer.material.color = Color.red;
		}
	}
	
	/// <summary>
	/// Rolls each colour independently and applies the hits in the order red, blue, cyan, green, so
	/// when several rolls hit, the later colour and name win. For example, red and green both
	/// rolling 1 leaves a green brick named ArbeitenGreen. Property access goes through the
	/// UnityScript late-bound runtime because the argument is typed object.
	/// </summary>
	public virtual void RuntimeRandom(object itake)
	{
		int redRoll = UnityEngine.Random.Range(0, this.redRareness);
		int blueRoll = UnityEngine.Random.Range(0, this.blueRareness);
		int cyanRoll = UnityEngine.Random.Range(0, this.cyanRareness);
		int greenRoll = UnityEngine.Random.Range(0, this.greenRareness);
		if (redRoll == 1)
		{
			Color color = Color.red;
			object rendererValue = UnityRuntimeServices.GetProperty(itake, "renderer");
			object materialValue = UnityRuntimeServices.GetProperty(rendererValue, "material");
			RuntimeServices.SetProperty(materialValue, "color", color);
			// Writes the material and renderer back up the chain, as UnityScript does for
			// value-type changes made through dynamic access.
			UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]{new UnityRuntimeServices.MemberValueTypeChange(rendererValue, "material", materialValue), new UnityRuntimeServices.MemberValueTypeChange(itake, "renderer", rendererValue)});
			RuntimeServices.SetProperty(itake, "name", "ArbeitenRed");
		}
		if (blueRoll == 1)
		{
			Color color = Color.blue;
			object rendererValue = UnityRuntimeServices.GetProperty(itake, "renderer");
			object materialValue = UnityRuntimeServices.GetProperty(rendererValue, "material");
			RuntimeServices.SetProperty(materialValue, "color", color);
			UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]{new UnityRuntimeServices.MemberValueTypeChange(rendererValue, "material", materialValue), new UnityRuntimeServices.MemberValueTypeChange(itake, "renderer", rendererValue)});
			RuntimeServices.SetProperty(itake, "name", "ArbeitenBlue");
		}
		if (cyanRoll == 1)
		{
			Color color = Color.cyan;
			object rendererValue = UnityRuntimeServices.GetProperty(itake, "renderer");
			object materialValue = UnityRuntimeServices.GetProperty(rendererValue, "material");
			RuntimeServices.SetProperty(materialValue, "color", color);
			UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]{new UnityRuntimeServices.MemberValueTypeChange(rendererValue, "material", materialValue), new UnityRuntimeServices.MemberValueTypeChange(itake, "renderer", rendererValue)});
			RuntimeServices.SetProperty(itake, "name", "ArbeitenCyan");
		}
		if (greenRoll == 1)
		{
			Color color = Color.green;
			object rendererValue = UnityRuntimeServices.GetProperty(itake, "renderer");
			object materialValue = UnityRuntimeServices.GetProperty(rendererValue, "material");
			RuntimeServices.SetProperty(materialValue, "color", color);
			UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]{new UnityRuntimeServices.MemberValueTypeChange(rendererValue, "material", materialValue), new UnityRuntimeServices.MemberValueTypeChange(itake, "renderer", rendererValue)});
			RuntimeServices.SetProperty(itake, "name", "ArbeitenGreen");
		}
	}
	
	public virtual void GenericRandom(object itake)
	{
		// Subtracting from each rareness raises the odds for player-placed bricks: with
		// redRareness 20 the chance is 1 in 17 here, against 1 in 20 in RuntimeRandom.
		int redRoll = UnityEngine.Random.Range(0, this.redRareness - 3);
		int blueRoll = UnityEngine.Random.Range(0, this.blueRareness - 6);
		int cyanRoll = UnityEngine.Random.Range(0, this.cyanRareness - 10);
		// Green gets the largest cut, 25, so greenRareness 30 gives 1 in 5.
		int greenRoll = UnityEngine.Random.Range(0, this.greenRareness - 25);
		if (redRoll == 1)
		{
			Color color = Color.red;
			object rendererValue = UnityRuntimeServices.GetProperty(itake, "renderer");
			object materialValue = UnityRuntimeServices.GetProperty(rendererValue, "material");
			RuntimeServices.SetProperty(materialValue, "color", color);
			UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]{new UnityRuntimeServices.MemberValueTypeChange(rendererValue, "material", materialValue), new UnityRuntimeServices.MemberValueTypeChange(itake, "renderer", rendererValue)});
			RuntimeServices.SetProperty(itake, "name", "ArbeitenRed");
		}
		if (blueRoll == 1)
		{
			Color color = Color.blue;
			object rendererValue = UnityRuntimeServices.GetProperty(itake, "renderer");
			object materialValue = UnityRuntimeServices.GetProperty(rendererValue, "material");
			RuntimeServices.SetProperty(materialValue, "color", color);
			UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]{new UnityRuntimeServices.MemberValueTypeChange(rendererValue, "material", materialValue), new UnityRuntimeServices.MemberValueTypeChange(itake, "renderer", rendererValue)});
			RuntimeServices.SetProperty(itake, "name", "ArbeitenBlue");
		}
		if (cyanRoll == 1)
		{
			Color color = Color.cyan;
			object rendererValue = UnityRuntimeServices.GetProperty(itake, "renderer");
			object materialValue = UnityRuntimeServices.GetProperty(rendererValue, "material");
			RuntimeServices.SetProperty(materialValue, "color", color);
			UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]{new UnityRuntimeServices.MemberValueTypeChange(rendererValue, "material", materialValue), new UnityRuntimeServices.MemberValueTypeChange(itake, "renderer", rendererValue)});
			RuntimeServices.SetProperty(itake, "name", "ArbeitenCyan");
		}
		if (greenRoll == 1)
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
	/// Scans the z = 0 slice of the grid and marks each occupied cell as front row: the brick is
	/// renamed Alayer and given SingleCube, Detector and ShowArrayPosition. The four cells behind
	/// it at z 1..4 also get ShowArrayPosition. This depends on those back cells being filled,
	/// which Start ensures because every z row has the same shape.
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

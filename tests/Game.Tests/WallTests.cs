/*
 * Checks the level's starting state: the wall built on the first frame, with pads on its tops,
 * then the intro text sliding away before play is allowed. It also checks that the Æther meter
 * label tracks its value and that NewValue clamps the value. The tests read Bricks.globalArray,
 * Bricks.okPlay and objects found by name.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class WallTests : LevelTest
{
	/// <summary>
	/// Columns 1 to 3 and 11 to 13 are seven bricks high, columns 4 to 10 are ten high, and all
	/// others are empty.
	/// </summary>
	static int Height(int x) => x >= 1 && x <= 3 || x >= 11 && x <= 13 ? 7 : x >= 4 && x <= 10 ? 10 : 0;

	[Fact]
	public void FirstFrameBuildsTheWallWithPadsOnItsTops()
	{
		Engine.RunFrame();
		Transform[,,] grid = Bricks.globalArray;
		for (int x = 0; x < 50; x++)
			for (int y = 0; y < 50; y++)
				for (int z = 0; z < 50; z++)
				{
					// The wall fills depths 0 to 4 and rows 1 up to the column height; every other
					// cell of the 50-cube grid must be null.
					bool wall = z <= 4 && y >= 1 && y <= Height(x);
					Assert.Equal(wall, grid[x, y, z] != null);
					if (wall)
					{
						Assert.Equal(new Vector3(x, y, z), grid[x, y, z].position);
						// Only the front layer, z = 0, carries both SingleCube and Detector.
						Assert.Equal(z == 0, grid[x, y, z].GetComponent("SingleCube") != null && grid[x, y, z].GetComponent("Detector") != null);
					}
				}
		// There is one pad per column and depth, half a unit above the top brick: 13 × 5 = 65
		// pads.
		var tops = from x in Enumerable.Range(1, 13) from z in Enumerable.Range(0, 5) select new Vector3(x, Height(x) + 0.5f, z);
		Assert.Equal(tops.OrderBy(p => p.x).ThenBy(p => p.z), Pads().Select(pad => pad.transform.position).OrderBy(p => p.x).ThenBy(p => p.z));
	}

	[Fact]
	public void IntroTextSlidesAwayAndThenTheMetersShowAndPlayStarts()
	{
		// At 4.4 seconds the intro text is still at x = 0, the meters are hidden and play is off.
		Program.Wait(4.4f);
		Assert.All(Meters, name => Assert.False(GameObject.Find(name).renderer.enabled));
		Assert.False(Bricks.okPlay);
		Assert.Equal(0, GameObject.Find("IntroText").transform.position.x);
		Program.Wait(3);
		Assert.InRange(GameObject.Find("IntroText").transform.position.x, -98, -1);
		Assert.False(Bricks.okPlay);
		Program.Wait(2);
		// By 9.4 seconds both texts are gone, the meters show and play is on.
		Assert.Null(GameObject.Find("IntroText"));
		Assert.Null(GameObject.Find("MoiText"));
		Assert.All(Meters, name => Assert.True(GameObject.Find(name).renderer.enabled));
		Assert.True(Bricks.okPlay);
	}

	[Fact]
	public void MeterLabelShowsTheValueAndNewValueKeepsItWithinRange()
	{
		Engine.RunFrame();
		TextMesh label = (TextMesh)GameObject.Find("AetherMeter").GetComponent(typeof(TextMesh));
		Assert.Equal("Æther: 10 of 100", label.text);
		Meter.aetherCurrent = -3;
		// NewValue clamps -3 up to 0 and rewrites the label.
		Meter.NewValue();
		Assert.Equal("Æther: 0 of 100", label.text);
		Meter.aetherCurrent = 101;
		Meter.NewValue();
		Assert.Equal(100, Meter.aetherCurrent);
		Assert.Equal("Æther: 100 of 100", label.text);
	}
}

/*
 * Checks what a player's click does once play has started: a brick gains a rigidbody whose mass
 * depends on its colour, Æther is spent on the Meter, and bricks landing on the Ground change the
 * Balance. Each test drives frames and input through Program and Engine, then reads the shared
 * static state on Meter, Balance and Bricks. SkipIntro must come before any click that should
 * count. Other tests cover the Balance label colour, house visibility and building cubes from
 * pads.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PlayerTurnTests : LevelTest
{
	[Fact]
	public void ClickPushesAFrontBrickOutOnlyAfterTheIntro()
	{
		Engine.RunFrame();
		GameObject brick = Paint(5, 3, Grey);
		Program.Click(new Vector3(5, 3, 0));
		// Before the intro is skipped, the click does nothing: there is no rigidbody and the meter
		// stays at 10.
		Assert.Null(brick.rigidbody);
		Assert.Equal(10, Meter.aetherCurrent);
		SkipIntro();
		Program.Click(new Vector3(5, 3, 0));
		// A grey brick costs one Æther, so the meter goes from 10 to 9.
		Assert.Equal(9, Meter.aetherCurrent);
		Assert.InRange(brick.rigidbody.mass, 0.5f, 1.5f);
		Assert.Equal(1, Bricks.turnClicks);
		// Range(4, 7) yields rows 4 to 10, so every brick above the clicked one in column 5 also
		// gets a rigidbody, while rows 1 and 2 below stay fixed.
		Assert.All(Enumerable.Range(4, 7), y => Assert.NotNull(Cell(5, y, 0).rigidbody));
		Assert.All(Enumerable.Range(1, 2), y => Assert.Null(Cell(5, y, 0).rigidbody));
		Program.Wait(0.5f);
		// Half a second later the brick has moved past z = -1, out of the front of the wall.
		Assert.True(brick.transform.position.z < -1);
	}

	[Fact]
	public void EachColourCostsItsÆtherAndGetsItsMass()
	{
		SkipIntro();
		Meter.aetherCurrent = 50;
		// Each tuple holds a position, a colour, the expected Æther cost and the expected mass;
		// the costs total 12, well under the 50 set above.
		foreach ((int x, int y, Color colour, int cost, float mass) in new[] { (1, 7, Color.red, 2, 0.5f), (2, 7, Color.blue, 2, 1.4f), (3, 7, Color.cyan, 3, 0.9f), (4, 10, Color.green, 5, 1.2f) })
		{
			GameObject brick = Paint(x, y, colour);
			int before = Meter.aetherCurrent;
			Program.Click(new Vector3(x, y, 0));
			Assert.Equal(before - cost, Meter.aetherCurrent);
			Assert.Equal(mass, brick.rigidbody.mass);
		}
	}

	[Fact]
	public void GroundDestroysGreyAndRedBricksAndRedTakesFifty()
	{
		SkipIntro();
		GameObject grey = Paint(1, 7, Grey), red = Paint(2, 7, Color.red);
		Program.Click(new Vector3(1, 7, 0));
		Program.Click(new Vector3(2, 7, 0));
		Program.Wait(3);
		Assert.True(grey == null);
		Assert.True(red == null);
		// The balance is -50 with both bricks gone, so the red brick accounts for the whole
		// change.
		Assert.Equal(-50, Balance.flValue);
		Assert.Equal("-50", ((TextMesh)Balance.GetComponent(typeof(TextMesh))).text);
	}

	[Fact]
	public void CyanBlueAndGreenScoreOnceAndStay()
	{
		SkipIntro();
		GameObject[] kept = { Paint(1, 7, Color.cyan), Paint(2, 7, Color.blue), Paint(3, 7, Color.green) };
		foreach (GameObject brick in kept)
		{
			Program.Click(brick.transform.position);
		}
		Program.Wait(3);
		// Together the three colours add 140 on their first landing.
		Assert.Equal(140, Balance.flValue);
		Assert.All(kept, brick => Assert.True(brick != null));
		// Dropped again, each touches the Ground a second time and scores nothing more.
		foreach (GameObject brick in kept)
		{
			Vector3 at = brick.transform.position;
			// Lifting each brick by one unit makes it fall onto the Ground again.
			brick.transform.position = new Vector3(at.x, at.y + 1, at.z);
		}
		Program.Wait(1);
		Assert.Equal(140, Balance.flValue);
	}

	[Fact]
	public void BalanceLabelIsGreenWithin200AndRedOrCyanBeyond()
	{
		Engine.RunFrame();
		// The bounds are inclusive: ±200 stays green, while 201 turns cyan and -201 turns red.
		foreach ((int balance, Color colour) in new[] { (200, Color.green), (-200, Color.green), (201, Color.cyan), (-201, Color.red) })
		{
			Balance.flValue = balance;
			Engine.RunFrame();
			Assert.True(Balance.renderer.material.color == colour);
		}
	}

	[Fact]
	public void HousesHideOneByOneAsTheBalanceMovesFromZero()
	{
		SkipIntro();
		// Each pair is a balance and the number of houses still shown, counted from house1 up;
		// ending on (0, 8) checks that hidden houses come back.
		foreach ((int balance, int shown) in new[] { (0, 8), (100, 8), (150, 7), (-250, 6), (-800, 1), (0, 8) })
		{
			Balance.flValue = balance;
			Engine.RunFrame();
			Assert.All(Enumerable.Range(1, 8), i => Assert.Equal(i <= shown, GameObject.Find("house" + i).renderer.enabled));
		}
	}

	[Fact]
	public void PadPreviewsThenBuildsACubeWithANewPadAbove()
	{
		SkipIntro();
		Vector3 top = new Vector3(2, 7.5f, 0);
		Clicker pad = Pads().Single(found => found.transform.position.Equals(top));
		Program.Hover(top);
		Assert.True(pad.cube1.renderer.enabled);
		// Hovering far from the pad hides its cube1 preview again.
		Program.Hover(new Vector3(2, 30, 0));
		Assert.False(pad.cube1.renderer.enabled);
		Program.Click(top);
		// The click builds a cube one unit above column 2's top at y 7, costs one Æther, adds a
		// pad at 8.5 and switches off the old pad's collider.
		Assert.Equal(new Vector3(2, 8, 0), Cell(2, 8, 0).position);
		Assert.NotNull(Cell(2, 8, 0).GetComponent("SingleCube"));
		Assert.Equal(9, Meter.aetherCurrent);
		Assert.Contains(Pads(), found => found.transform.position.Equals(new Vector3(2, 8.5f, 0)));
		Assert.False(pad.collider.enabled);
		int pads = Pads().Count;
		// A second click on the old pad builds nothing and adds no pad.
		Program.Click(top);
		Assert.True(Cell(2, 9, 0) == null);
		Assert.Equal(pads, Pads().Count);
	}
}

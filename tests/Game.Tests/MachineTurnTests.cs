/*
 * Drives level 0 by clicks and waits to check the turn cycle. Four pushes hand the turn to the
 * machine, which moves the clicked rows forward and then pays Æther. An empty meter loses the
 * game, and only a click after the defeat text has arrived loads the level again.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MachineTurnTests : LevelTest
{
	[Fact]
	public void FourthPushEndsTheTurnAndTheMachineMovesTheRowsForward()
	{
		SkipIntro();
		int[] columns = { 1, 2, 3, 11 };
		// Keeps each clicked row's bricks by depth z 0..4 from before the push, so the shift can
		// be checked by identity: afterwards cell z must hold the brick that was at z+1.
		Transform[][] rows = columns.Select(x => Enumerable.Range(0, 5).Select(z => Cell(x, 7, z)).ToArray()).ToArray();
		Transform below = Cell(1, 6, 0);
		foreach (int x in columns)
		{
			Paint(x, 7, x == 1 ? Color.blue : Grey);
			Program.Click(new Vector3(x, 7, 0));
		}
		Assert.False(Turns.playerTurn);
		GameObject fifth = Paint(12, 7, Grey);
		// During the machine's turn a click pushes nothing: the brick gets no Rigidbody and the
		// meter stays at 5.
		Program.Click(new Vector3(12, 7, 0));
		Assert.Null(fifth.rigidbody);
		Assert.Equal(5, Meter.aetherCurrent);
		Program.Wait(8);
		for (int i = 0; i < columns.Length; i++)
		{
			// Trace for column 1: rows[0][1], once at z 1, is now Cell(1, 7, 0) at position (1, 7,
			// 0), while Cell(1, 7, 4) is none of the old five.
			Assert.All(Enumerable.Range(0, 4), z => Assert.Same(rows[i][z + 1], Cell(columns[i], 7, z)));
			Assert.Equal(new Vector3(columns[i], 7, 0), rows[i][1].position);
			Assert.NotNull(rows[i][1].GetComponent("SingleCube"));
			Assert.NotNull(rows[i][1].GetComponent("Detector"));
			Assert.Equal(new Vector3(columns[i], 7, 4), Cell(columns[i], 7, 4).position);
			Assert.DoesNotContain(Cell(columns[i], 7, 4), rows[i]);
		}
		Assert.Same(below, Cell(1, 6, 0));
		Assert.True(Turns.playerTurn);
		// The blue brick scored 20, and CheckFL pays 10 for a balance within ±100.
		Assert.Equal(15, Meter.aetherCurrent);
	}

	[Fact]
	public void ReturnTurnsPaysByTheBandOfTheBalanceOnlyAfterAScore()
	{
		Engine.RunFrame();
		FallenVoxels ground = (FallenVoxels)GameObject.Find("Ground").GetComponent("FallenVoxels");
		// Each case is (balance, scored, pay) with the meter set back to 10 first, so only a
		// scored turn pays, and 201 falls outside every paying band.
		foreach ((int balance, bool scored, int pay) in new[] { (5, true, 15), (-6, true, 10), (-100, true, 10), (200, true, 5), (201, true, 0), (0, false, 0) })
		{
			Meter.aetherCurrent = 10;
			Balance.flValue = balance;
			ground.detectShit = scored;
			Turns.ReturnTurns();
			Assert.Equal(10 + pay, Meter.aetherCurrent);
			Assert.False(ground.detectShit);
		}
	}

	[Fact]
	public void WithoutÆtherTheGameIsLostAndALateClickStartsItAgain()
	{
		SkipIntro();
		CreateBricks lost = Bricks;
		Meter.aetherCurrent = 0;
		Engine.RunFrame();
		Assert.True(Turns.defeat);
		Assert.All(Meters, name => Assert.False(GameObject.Find(name).renderer.enabled));
		GameObject brick = Cell(5, 3, 0).gameObject;
		Program.Click(new Vector3(5, 3, 0));
		Assert.Null(brick.rigidbody);
		Transform defeatText = GameObject.Find("DefeatText").transform;
		// While the defeat text is still on its way, between x 0.5 and 19.9, a click must not
		// reload the level.
		Assert.InRange(defeatText.position.x, 0.5f, 19.9f);
		Program.Click(new Vector3(0, 0, 0));
		Assert.Same(lost, Bricks);
		Program.Wait(4);
		Assert.True(defeatText.position.x <= 0.5f);
		Program.Click(new Vector3(0, 0, 0));
		Assert.NotSame(lost, Bricks);
		Assert.NotNull(Cell(5, 3, 0));
		Assert.Equal(10, Meter.aetherCurrent);
		Assert.NotNull(GameObject.Find("IntroText"));
		Assert.All(Meters, name => Assert.False(GameObject.Find(name).renderer.enabled));
	}
}

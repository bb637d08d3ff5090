using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine is one global scene, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts as the program does: level 0 registered and loaded, with the clock at 0.
/// </summary>
public abstract class LevelTest
{
	protected static readonly Color Grey = new Color(0.7f, 0.7f, 0.7f);

	protected LevelTest()
	{
		Engine.Reset();
		Level0.Register();
		Application.LoadLevel(0);
	}

	protected static CreateBricks Bricks => (CreateBricks)GameObject.Find("GameObject").GetComponent("CreateBricks");

	protected static TakeTurns Turns => (TakeTurns)GameObject.Find("GameObject").GetComponent("TakeTurns");

	protected static AetherMeter Meter => (AetherMeter)GameObject.Find("AetherMeter").GetComponent("AetherMeter");

	protected static FearLove Balance => (FearLove)GameObject.Find("FLValue").GetComponent("FearLove");

	protected static string[] Meters => new[] { "AetherMeter", "FearLove", "FLValue" };

	protected static Transform Cell(int x, int y, int z) => Bricks.globalArray[x, y, z];

	protected static List<Clicker> Pads() => Object.FindObjectsOfType(typeof(Clicker)).Cast<Clicker>().ToList();

	protected static void SkipIntro() => Program.Wait(9);

	/// <summary>
	/// Gives a front brick a known colour, since the wall's colours are random.
	/// </summary>
	protected static GameObject Paint(int x, int y, Color colour)
	{
		GameObject brick = Cell(x, y, 0).gameObject;
		brick.renderer.material.color = colour;
		return brick;
	}
}

using System;
using UnityEngine;

/// <summary>
/// Level 0, built in code in place of the Unity scene, with the objects under the names that the
/// scripts look up. Texts that no script writes hold their object's name, and the houses are blank
/// placeholders: a Renderer each and nothing to draw.
/// </summary>
public static class Level0
{
	public static void Register()
	{
		Engine.RegisterLevel(0, Build);
	}

	static void Build()
	{
		GameObject main = new GameObject("GameObject");
		CreateBricks createBricks = (CreateBricks)main.AddComponent(typeof(CreateBricks));
		// The inspector's values; GenericRandom lowers them by 3, 6, 10 and 25.
		createBricks.redRareness = 10;
		createBricks.blueRareness = 15;
		createBricks.cyanRareness = 20;
		createBricks.greenRareness = 30;
		main.AddComponent(typeof(TakeTurns));
		main.AddComponent(typeof(Murderer));
		main.AddComponent(typeof(RealEstate));

		// Its top face is at y 0.5, under the wall and in front of it.
		GameObject ground = new GameObject("Ground");
		((BoxCollider)ground.AddComponent(typeof(BoxCollider))).size = new Vector3(60, 1, 60);
		ground.transform.position = new Vector3(7, 0, 0);
		ground.AddComponent(typeof(FallenVoxels));

		Text("AetherMeter", "Æther: ", new Vector3(-6, 16, -5), typeof(AetherMeter));
		Text("FLValue", "FLValue", new Vector3(20, 16, -5), typeof(FearLove));
		Text("FearLove", "FearLove", new Vector3(16, 16, -5));
		for (int i = 1; i <= 8; i++)
		{
			GameObject house = new GameObject("house" + i);
			house.AddComponent(typeof(Renderer));
			house.transform.position = new Vector3(2 * i - 2, 0, 12);
		}
		Text("IntroText", "IntroText", new Vector3(0, 13, -5), typeof(MoveTextLeft), typeof(AlphaText));
		Text("MoiText", "MoiText", new Vector3(0, 12, -5), typeof(MoiMove), typeof(MountainText));
		Text("DefeatText", "DefeatText", new Vector3(20, 13, -5), typeof(DefeatMove));
	}

	static void Text(string name, string text, Vector3 position, params Type[] scripts)
	{
		GameObject label = new GameObject(name);
		label.AddComponent(typeof(Renderer));
		((TextMesh)label.AddComponent(typeof(TextMesh))).text = text;
		label.transform.position = position;
		foreach (Type script in scripts)
		{
			label.AddComponent(script);
		}
	}
}

/*
 * Checks that a player-tagged hit burns, removes and scores the power pole, that other tags change
 * nothing, and that a tilted pole is set upright.
 */
using UnityEngine;
using Xunit;

public class PowerPoleTests : SceneTest {

	[Fact]
	public void ThePlayerHittingThePoleSetsItOnFireDestroysItAndCountsIt()
	{
		Scenes.DinosaurAndPole();
		ParticleSystem fire = GameObject.Find("Magma Burst").particleSystem;
		// Run until the pole is gone, so the fire is checked at the moment the pole is destroyed.
		Scenes.RunWhile(() => GameObject.Find("Power Pole") != null);
		Assert.Null(GameObject.Find("Power Pole"));
		Assert.True(fire.isPlaying);
		Engine.Run(100);
		Assert.Equal(100, PlayerPrefs.GetInt("LevelScore"));
		Assert.Equal(1, GameManager.TargetsFinished);
	}

	[Fact]
	public void AnObjectNotTaggedPlayerHittingThePoleChangesNothing()
	{
		Scenes.DinosaurAndPole().tag = "Untagged";
		Engine.Run(100);
		Assert.NotNull(GameObject.Find("Power Pole"));
		Assert.False(GameObject.Find("Magma Burst").particleSystem.isPlaying);
		Assert.Equal(0, PlayerPrefs.GetInt("LevelScore"));
		Assert.Equal(0, GameManager.TargetsFinished);
	}

	[Fact]
	public void APoleTiltedTwentyDegreesOrMoreIsStraightened()
	{
		Scenes.DinosaurAndPole();
		Transform pole = GameObject.Find("Power Pole").transform;
		// Thirty degrees is past the twenty-degree limit, so one step must restore identity.
		pole.rotation = Quaternion.Euler(0, 0, 30);
		Engine.Run(1);
		Assert.Equal(Quaternion.identity, pole.rotation);
	}
}

/*
 * xUnit checks of the moving scripts: each test builds a scene with Scenes, runs frames with
 * Engine and asserts positions, headings, enabled flags and what was written to the console. Near,
 * Count and console come from the SceneTest base class. AssertShuttles and Heading check the
 * shuttling scripts by when the forward axis flips along z.
 */
using System;
using UnityEngine;
using Xunit;

public class MoverTests : SceneTest {

	[Fact]
	public void MoveCarGoesThroughItsWaypointsAndDisablesItselfAtTheLast()
	{
		MoveCar car = Scenes.Follower<MoveCar>(0, 1);
		Engine.Run(1);
		// The flag is still false after the first frame and is true after the second.
		Assert.False(MoveCar.StartNowcar);
		Engine.Run(1);
		Assert.True(MoveCar.StartNowcar);
		// RunWhile gives up after 5000 frames, so a script that never reaches its state makes the
		// next assertion fail rather than hang.
		Scenes.RunWhile(() => !MoveCar.tyrestop);
		Near(car.waypoints[0].position, car.transform.position);
		Scenes.RunWhile(() => MoveCar.tyrestop);
		Near(car.waypoints[1].position, car.transform.position);
		Scenes.RunWhile(() => car.enabled);
		Assert.False(car.enabled);
		Near(car.waypoints[2].position, car.transform.position);
	}

	[Fact]
	public void MoveCarWithLoopOnGoesBackToWaypointZeroAndStaysEnabled()
	{
		MoveCar car = Scenes.Follower<MoveCar>(0, 1);
		car.loop = true;
		Scenes.RunWhile(() => !MoveCar.tyrestop);
		Scenes.RunWhile(() => MoveCar.tyrestop);
		Scenes.RunWhile(() => !MoveCar.tyrestop);
		Assert.True(car.enabled);
		Near(car.waypoints[0].position, car.transform.position);
	}

	[Fact]
	public void ObstaclesWaitAtWaypointZeroUntilTheirOwnGateOpensThenFollowToTheLast()
	{
		(Behaviour follower, Action open)[] gates = {
			(Scenes.Follower<wpobstacle>(10, 0), () => wpobstacle.StartNowcar = true),
			(Scenes.Follower<wpObstacle2>(20, 0), () => wpObstacle2.StartNow = true),
			(Scenes.Follower<wpObstacle3>(30, 0), () => wpObstacle3.StartNow = true),
		};
		// 200 frames, 4 s, with every gate shut; each obstacle must then stand on waypoint 0, at z
		// 0.
		Engine.Run(200);
		int arrived = 0;
		foreach ((Behaviour follower, Action open) in gates)
		{
			Vector3 waypoint0 = follower.transform.position;
			Assert.Equal(0, waypoint0.z);
			open();
			Scenes.RunWhile(() => follower.enabled);
			// One more "destination" line is expected for each obstacle that arrives: 1, then 2,
			// then 3.
			Assert.Equal(++arrived, Count("destination"));
			Near(waypoint0 + new Vector3(4, 0, 4), follower.transform.position);
		}
	}

	[Fact]
	public void WaypointGizmosDrawASphereAtEachWaypointAndALineBetweenEachTwo()
	{
		Scenes.Follower<MoveCar>(0, 1);
		Scenes.Follower<wpobstacle>(10, 1);
		Scenes.Follower<wpObstacle2>(20, 1);
		Scenes.Follower<wpObstacle3>(30, 1);
		Engine.DrawGizmos();
		foreach (int x in new[] { 0, 10, 20, 30 })
		{
			Assert.Contains($"DrawSphere ({x}.0, 0.0, 0.0) radius 1 RGBA(0.900, 0.000, 0.000, 0.300)", console.ToString());
			Assert.Contains($"DrawLine ({x}.0, 0.0, 4.0) ({x + 4}.0, 0.0, 4.0) RGBA(1.000", console.ToString());
		}
		// 4 scripts with 3 waypoints each give 12 spheres, and 2 lines each give 8.
		Assert.Equal(12, Count("DrawSphere"));
		Assert.Equal(8, Count("DrawLine"));
	}

	[Fact]
	public void MoveCar1ShuttlesBetweenTargetAndTarget1FacingWhereItGoes()
	{
		AssertShuttles(Scenes.Shuttle<MoveCar1>(10).transform, 0, 20, 0);
	}

	[Fact]
	public void MovedianosaurWalksBetweenTarget1AndTargetWithItsWalkClipLooping()
	{
		Movedianosaur dinosaur = Scenes.DinosaurAndPole();
		AssertShuttles(dinosaur.transform, 20, 0, 20);
		Assert.True(dinosaur.animation.IsPlaying("walk"));
		Assert.Equal(WrapMode.Loop, dinosaur.animation.wrapMode);
	}

	/// <summary>
	/// Runs a shuttle on the z axis to each end in turn, facing it on the way and turning near it.
	/// </summary>
	static void AssertShuttles(Transform mover, params float[] ends)
	{
		foreach (float end in ends)
		{
			// One frame first, so the mover has turned toward its first end before the heading is
			// read.
			Engine.Run(1);
			float heading = Heading(mover);
			// For MoveCar1 at z 10 with its first end at 0, Sign(0 - 10) is -1, so it must face
			// -z.
			Assert.Equal(MathF.Sign(end - mover.position.z), heading);
			Scenes.RunWhile(() => Heading(mover) == heading);
			// The mover must turn within 3 units of the end.
			Assert.InRange(mover.position.z, end - 3, end + 3);
		}
	}

	static float Heading(Transform mover)
	{
		// Rounding to 3 decimals keeps float noise from counting as a turn; facing along z gives 1
		// or -1.
		return MathF.Round((mover.rotation * Vector3.forward).z, 3);
	}
}

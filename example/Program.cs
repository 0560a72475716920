using System;
using UnityEngine;

/// <summary>
/// The start: runs each job of the game's scripts in the stand-in engine and writes what it did.
/// </summary>
public static class Program {

	public static void Main()
	{
		Console.WriteLine("== MoveCar, wpobstacle, wpObstacle2 and wpObstacle3, and their waypoint gizmos");
		MoveCar car = Scenes.Follower<MoveCar>(0, 1);
		wpobstacle obstacle = Scenes.Follower<wpobstacle>(10, 0);
		wpObstacle2 obstacle2 = Scenes.Follower<wpObstacle2>(20, 0);
		wpObstacle3 obstacle3 = Scenes.Follower<wpObstacle3>(30, 0);
		Engine.DrawGizmos();
		// A frame runs Start on new scripts before any Update, so the flag is printed once after
		// the first frame and again after the second.
		Engine.Run(1);
		Console.WriteLine("after Start, MoveCar.StartNowcar = " + MoveCar.StartNowcar);
		Engine.Run(1);
		Console.WriteLine("a frame later, MoveCar.StartNowcar = " + MoveCar.StartNowcar);
		bool tyrestop = false;
		// The lambda prints only when tyrestop changes, giving one line per change; RunWhile stops
		// when the car turns itself off, or after 5000 frames.
		Scenes.RunWhile(() => {
			if (MoveCar.tyrestop != tyrestop)
			{
				tyrestop = MoveCar.tyrestop;
				Console.WriteLine("car at " + car.transform.position + ", tyrestop = " + tyrestop);
			}
			return car.enabled;
		});
		Console.WriteLine("car disabled itself at " + car.transform.position);
		Console.WriteLine("gates shut, obstacles at " + obstacle.transform.position + " " + obstacle2.transform.position + " " + obstacle3.transform.position);
		wpobstacle.StartNowcar = true;
		Scenes.RunWhile(() => obstacle.enabled);
		Console.WriteLine("wpobstacle.StartNowcar set, it stopped at " + obstacle.transform.position);
		wpObstacle2.StartNow = true;
		Scenes.RunWhile(() => obstacle2.enabled);
		Console.WriteLine("wpObstacle2.StartNow set, it stopped at " + obstacle2.transform.position);
		wpObstacle3.StartNow = true;
		Scenes.RunWhile(() => obstacle3.enabled);
		Console.WriteLine("wpObstacle3.StartNow set, it stopped at " + obstacle3.transform.position);

		Console.WriteLine("== MoveCar1");
		Engine.Reset();
		Watch(Scenes.Shuttle<MoveCar1>(10).transform, 100);

		Console.WriteLine("== Movedianosaur and PowerPoleEffect");
		Engine.Reset();
		Movedianosaur dinosaur = Scenes.DinosaurAndPole();
		// The fire is looked up once, before the frames run, so its state can still be read
		// afterwards.
		ParticleSystem fire = GameObject.Find("Magma Burst").particleSystem;
		Watch(dinosaur.transform, 100);
		Console.WriteLine("walk playing: " + dinosaur.animation.IsPlaying("walk") + ", " + dinosaur.animation.wrapMode);
		// Find gives null once the pole has been destroyed, because Destroy takes the object out
		// of the scene at the end of the frame.
		Console.WriteLine("pole left: " + (GameObject.Find("Power Pole") != null) + ", fire playing: " + fire.isPlaying + ", LevelScore " + PlayerPrefs.GetInt("LevelScore") + ", TargetsFinished " + GameManager.TargetsFinished);

		Console.WriteLine("== selectionDino");
		Engine.Reset();
		selectionDino screen = Scenes.Selection();
		// Start runs in this frame.
		Engine.Run(1);
		Console.WriteLine("dino 1 shows: " + screen.anim[1].GetInteger("anim") + ", dinos 2 to 5 locked: " + PlayerPrefs.GetString("isDino2Lock") + " " + PlayerPrefs.GetString("isDino3Lock") + " " + PlayerPrefs.GetString("isDino4Lock") + " " + PlayerPrefs.GetString("isDino5Lock"));
		// Tap clicks the centre of the rectangle: previouGui's rectangle (700, 250, 100, 100)
		// gives (750, 300).
		Scenes.Tap(screen.previouGui);
		Console.WriteLine("previouGui clicked, dino 2 shows: " + screen.anim[2].GetInteger("anim"));
		// 120 frames of 0.02 s make 2.4 s.
		Engine.Run(120);
		Console.WriteLine("2.4 s later, dino 2 bites: " + screen.DinoAnim[2].IsPlaying("bite") + ", its price shows: " + screen.points[2].gameObject.activeInHierarchy);
		// (400, 300) is the centre of the 800 by 600 screen, so the ray runs straight along +z
		// from the camera at z -10 and meets the dino's collider, of radius 2 at the origin, at
		// distance 8.
		Scenes.Tap(Scenes.DinoOnScreen);
		Console.WriteLine("dino 2 tapped with no score, not enough money shows: " + screen.notEMoneyGui.gameObject.activeInHierarchy);
		Engine.Run(80);
		Console.WriteLine("1.6 s later it shows: " + screen.notEMoneyGui.gameObject.activeInHierarchy);
		// The centre of nextGui's rectangle (0, 250, 100, 100) is (50, 300).
		Scenes.Tap(screen.nextGui);
		Console.WriteLine("nextGui clicked, dino 1 shows: " + screen.anim[1].GetInteger("anim"));
		Scenes.Tap(Scenes.DinoOnScreen);
		Console.WriteLine("dino 1 tapped: SelectedCroc " + selectionDino.SelectedCroc + ", level " + Application.loadedLevelName);
	}

	/// <summary>
	/// Runs frames and writes where the object stands each time it turns.
	/// </summary>
	static void Watch(Transform mover, int frames)
	{
		// An empty string never matches a direction, so the first frame always prints.
		string facing = "";
		for (int i = 0; i < frames; i++)
		{
			Engine.Run(1);
			// Directions are compared as text rounded to one decimal, so only a turn that changes
			// that text is printed.
			string now = (mover.rotation * Vector3.forward).ToString();
			if (now != facing)
			{
				facing = now;
				Console.WriteLine("at " + mover.position + ", facing " + facing);
			}
		}
	}
}

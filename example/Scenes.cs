using System;
using UnityEngine;

/// <summary>
/// Does the engine's part for the start and the tests: builds in code the objects that the game's
/// scenes would hold, with the scripts' public fields set as a scene sets them, and clicks.
/// </summary>
public static class Scenes {

	public static readonly Vector3 DinoOnScreen = new Vector3(400, 300, 0);

	public static Transform Point(string name, float x, float z)
	{
		GameObject point = new GameObject(name);
		point.transform.position = new Vector3(x, 0, z);
		return point.transform;
	}

	/// <summary>
	/// A waypoint follower at (x, 0, -2) on the waypoints (x, 0, 0), (x, 0, 4) and (x + 4, 0, 4).
	/// </summary>
	public static T Follower<T>(float x, float waypointRadius) where T : MonoBehaviour, new()
	{
		GameObject mover = new GameObject(typeof(T).Name);
		mover.transform.position = new Vector3(x, 0, -2);
		dynamic script = mover.AddComponent<T>();
		script.waypoints = new[] { Point("wp0", x, 0), Point("wp1", x, 4), Point("wp2", x + 4, 4) };
		script.waypointRadius = waypointRadius;
		return script;
	}

	/// <summary>
	/// A shuttle at (0, 0, z) between Target at (0, 0, 0) and Target1 at (0, 0, 20).
	/// </summary>
	public static T Shuttle<T>(float z) where T : MonoBehaviour, new()
	{
		GameObject mover = new GameObject(typeof(T).Name);
		mover.transform.position = new Vector3(0, 0, z);
		dynamic script = mover.AddComponent<T>();
		script.Target = Point("Target", 0, 0).gameObject;
		script.Target1 = Point("Target1", 0, 20).gameObject;
		return script;
	}

	/// <summary>
	/// The walking dinosaur, and a power pole at (0, 0, 16) in its path with the "Magma Burst" fire.
	/// </summary>
	public static Movedianosaur DinosaurAndPole()
	{
		Movedianosaur dinosaur = Shuttle<Movedianosaur>(10);
		dinosaur.tag = "Player";
		dinosaur.gameObject.AddComponent<Animation>();
		dinosaur.gameObject.AddComponent<SphereCollider>().radius = 1;
		new GameObject("Magma Burst").AddComponent<ParticleSystem>();
		Transform pole = Point("Power Pole", 0, 16);
		pole.gameObject.AddComponent<SphereCollider>().radius = 1;
		pole.gameObject.AddComponent<PowerPoleEffect>();
		return dinosaur;
	}

	/// <summary>
	/// The selection screen: a camera at (0, 0, -10) facing the dinosaur's collider, previouGui on
	/// the right, nextGui on the left, and dinos 0 to 5.
	/// </summary>
	public static selectionDino Selection()
	{
		GameObject camera = new GameObject("Main Camera");
		camera.tag = "MainCamera";
		camera.transform.position = new Vector3(0, 0, -10);
		camera.AddComponent<Camera>();
		GameObject dino = new GameObject("Dino");
		dino.tag = "DinoSel";
		dino.AddComponent<SphereCollider>().radius = 2;
		selectionDino screen = new GameObject("Selection").AddComponent<selectionDino>();
		screen.previouGui = Gui("previouGui", 700, 250);
		screen.nextGui = Gui("nextGui", 0, 250);
		screen.notEMoneyGui = Gui("notEMoneyGui", 300, 500);
		screen.notEMoneyGui.gameObject.SetActive(false);
		screen.points = new GUITexture[6];
		screen.anim = new Animator[6];
		screen.DinoAnim = new Animation[6];
		for (int i = 0; i < 6; i++)
		{
			screen.points[i] = Gui("points" + i, 350, 100);
			GameObject model = new GameObject("Croc" + i);
			screen.anim[i] = model.AddComponent<Animator>();
			screen.DinoAnim[i] = model.AddComponent<Animation>();
		}
		return screen;
	}

	static GUITexture Gui(string name, float x, float y)
	{
		GUITexture gui = new GameObject(name).AddComponent<GUITexture>();
		gui.pixelInset = new Rect(x, y, 100, 100);
		return gui;
	}

	/// <summary>
	/// Clicks a screen point and runs the frame of the click.
	/// </summary>
	public static void Tap(Vector3 screenPoint)
	{
		Engine.Click(screenPoint);
		Engine.Run(1);
	}

	public static void Tap(GUITexture gui)
	{
		Rect rect = gui.GetScreenRect();
		Tap(new Vector3(rect.x + rect.width / 2, rect.y + rect.height / 2, 0));
	}

	/// <summary>
	/// Runs frames while going holds, for 5000 frames at most.
	/// </summary>
	public static void RunWhile(Func<bool> going)
	{
		for (int i = 0; i < 5000 && going(); i++)
		{
			Engine.Run(1);
		}
	}
}

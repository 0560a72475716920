// Stand-in for the Unity engine, not the engine: the host's side. It holds the scene's objects and runs its frames:
// Start once on each new script, contacts of colliders, Update, due Invoke calls and coroutines,
// then Destroy at the frame's end.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		class Pending
		{
			public MonoBehaviour owner;
			public double due;
			public int frame;
			public string method;
			public IEnumerator routine;
		}

		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Object> doomed = new List<Object>();
		static List<Pending> pending = new List<Pending>();
		static HashSet<(SphereCollider, SphereCollider)> touching = new HashSet<(SphereCollider, SphereCollider)>();
		static double now;
		static int frame;
		static bool click;

		/// <summary>Empties the scene and sets the clock back, as a new level would.</summary>
		public static void Reset()
		{
			objects.Clear();
			doomed.Clear();
			pending.Clear();
			touching.Clear();
			now = 0;
			frame = 0;
			Time.time = 0;
			Application.loadedLevelName = "";
		}

		/// <summary>Presses the first mouse button at a screen point for the next frame.</summary>
		public static void Click(Vector3 screenPoint)
		{
			Input.mousePosition = screenPoint;
			click = true;
		}

		public static void Run(int frames, float deltaTime = 0.02f)
		{
			for (int i = 0; i < frames; i++)
			{
				Frame(deltaTime);
			}
		}

		/// <summary>The editor's part: sends OnDrawGizmos to every script.</summary>
		public static void DrawGizmos()
		{
			foreach (MonoBehaviour script in Scripts())
			{
				Send(script, "OnDrawGizmos");
			}
		}

		static void Frame(float deltaTime)
		{
			frame++;
			now += deltaTime;
			Time.time = (float)now;
			Time.deltaTime = deltaTime;
			Input.buttonDown = click;
			click = false;
			foreach (MonoBehaviour script in Scripts().Where(s => !s.started))
			{
				script.started = true;
				Send(script, "Start");
			}
			Collide();
			foreach (MonoBehaviour script in Scripts().Where(s => s.enabled && s.gameObject.activeInHierarchy))
			{
				Send(script, "Update");
			}
			foreach (Pending due in pending.Where(p => p.frame < frame && p.due <= now).ToList())
			{
				pending.Remove(due);
				if (due.owner.gameObject.destroyed)
				{
					continue;
				}
				if (due.method != null)
				{
					Send(due.owner, due.method);
				}
				else
				{
					Step(due.owner, due.routine);
				}
			}
			foreach (Object obj in doomed)
			{
				obj.destroyed = true;
				if (obj is GameObject gameObject)
				{
					objects.Remove(gameObject);
					gameObject.components.ForEach(c => c.destroyed = true);
				}
				else if (obj is Component component)
				{
					component.gameObject.components.Remove(component);
				}
			}
			doomed.Clear();
			Input.buttonDown = false;
		}

		/// <summary>Sends OnCollisionEnter to both objects of each pair of colliders that begins to touch.</summary>
		static void Collide()
		{
			List<SphereCollider> colliders = Active<SphereCollider>().ToList();
			for (int i = 0; i < colliders.Count; i++)
			{
				for (int j = i + 1; j < colliders.Count; j++)
				{
					SphereCollider a = colliders[i], b = colliders[j];
					if (Vector3.Distance(a.transform.position, b.transform.position) > a.radius + b.radius)
					{
						touching.Remove((a, b));
					}
					else if (touching.Add((a, b)))
					{
						Hit(a.gameObject, b.gameObject);
						Hit(b.gameObject, a.gameObject);
					}
				}
			}
		}

		static void Hit(GameObject target, GameObject other)
		{
			foreach (MonoBehaviour script in target.components.OfType<MonoBehaviour>().ToList())
			{
				Send(script, "OnCollisionEnter", new Collision { gameObject = other });
			}
		}

		/// <summary>The components of a kind on active objects.</summary>
		internal static IEnumerable<T> Active<T>()
		{
			return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<T>());
		}

		static List<MonoBehaviour> Scripts()
		{
			return Active<MonoBehaviour>().ToList();
		}

		internal static void Later(MonoBehaviour owner, float delay, string method, IEnumerator routine)
		{
			pending.Add(new Pending { owner = owner, due = now + delay, frame = frame, method = method, routine = routine });
		}

		/// <summary>Runs a coroutine to its next yield and has it resumed when its wait is over, in a later frame.</summary>
		internal static void Step(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine.MoveNext())
			{
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				Later(owner, wait == null ? 0 : wait.seconds, null, routine);
			}
		}

		static void Send(MonoBehaviour script, string method, params object[] args)
		{
			MethodInfo found = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			found?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null);
		}
	}
}

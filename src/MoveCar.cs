/*
 * Moves the object along the waypoints array at speed units per second, switching to the next
 * waypoint once within waypointRadius, then wrapping to the first or disabling itself after the
 * last. Switching waits on the static StartNowcar flag, which Start clears and the wait coroutine
 * then sets. tyrestop is true while waypoint 1 is the target.
 */
using UnityEngine;
using System.Collections;

public class MoveCar : MonoBehaviour {

	public Transform[] waypoints;
	public float speed = 2.0f;
	public float waypointRadius = 1.0f;
	public bool loop;
	Vector3 currentHeading;
	Vector3 targetHeading;
	int targetwaypoint;
	Transform _transform;
	public static bool StartNowcar;
	bool isstart;
	public static bool tyrestop;
	void Start () {
		StartCoroutine(wait());
		_transform = transform;
		targetwaypoint = 0;
		tyrestop = false;
		isstart = false;
		StartNowcar = false;
	}
	
	// Update is called once per frame
	void Update () {
		// waypoints needs at least one element. The move below runs every enabled frame even
		// before StartNowcar is set, so the object heads for waypoint 0 first.
		if(StartNowcar && Vector3.Distance(_transform.position, waypoints[targetwaypoint].position) <= waypointRadius)
		{
			targetwaypoint++;
			if(targetwaypoint >= waypoints.Length)
			{
				targetwaypoint = 0;
				if(!loop)
				{
					enabled = false;
				}
			}
		}
		_transform.position = Vector3.MoveTowards(_transform.position, waypoints[targetwaypoint].position, Time.deltaTime * speed);

		if(targetwaypoint==1)
		{
			tyrestop=true;
		}
		else
		{
			tyrestop=false;	
		}

	}

	void OnDrawGizmos()
	{
		if(waypoints == null)
		{
			return;
		}
		for(int i = 0; i < waypoints.Length; i++)
		{
			//Draw waypoint
			Gizmos.color = new Color(0.9f, 0.0f, 0.0f, 0.3f);
			Gizmos.DrawSphere(waypoints[i].position, waypointRadius);
			Gizmos.color = Color.red;

			Vector3 current = waypoints[i].position;
			if(i > 0)
			{
				Vector3 previous = waypoints[i-1].position;
				Gizmos.DrawLine(previous, current);
			}
		}

	}
	IEnumerator wait()
	{
		yield return new WaitForSeconds(0.0f);
		isstart = true;
		StartNowcar = true;
	}

}

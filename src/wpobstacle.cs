/*
 * Steers the object through the waypoints array at speed units per second, moving on within
 * waypointRadius and wrapping or disabling itself after the final one. Moving on waits for the
 * static StartNowcar, a field of this class separate from the one in MoveCar that this code only
 * reads. Until then, the object parks at waypoint 0. tyrestop is true while waypoint 1 is
 * targeted.
 */
using UnityEngine;
using System.Collections;

public class wpobstacle : MonoBehaviour {
	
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
	}
	
	// Update is called once per frame
	void Update () {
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
		// MoveTowards never overshoots; with speed 2 and a 0.02-second frame it moves at most 0.04
		// units.
		_transform.position = Vector3.MoveTowards(_transform.position, waypoints[targetwaypoint].position, Time.deltaTime * speed);
		if (_transform.position == waypoints[waypoints.Length -1].position)
		{
			print ("destination");
		}
		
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
		
	}
	
}

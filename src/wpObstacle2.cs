/*
 * Moves the object along waypoints at speed units per second, stepping on within waypointRadius,
 * and wrapping or disabling itself after the last. Stepping depends on the static StartNow, which
 * this class reads but never sets. Until StartNow is true, the object travels to waypoint 0 and
 * stays there. tyrestop is static and shared by all instances, so whichever updates last decides
 * it.
 */
using UnityEngine;
using System.Collections;

public class wpObstacle2 : MonoBehaviour {

public Transform[] waypoints;
	public float speed = 2.0f;
	public float waypointRadius = 1.0f;
	public bool loop;
	Vector3 currentHeading;
	Vector3 targetHeading;
	int targetwaypoint;
	Transform _transform;
	public static bool StartNow;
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
		if(StartNow && Vector3.Distance(_transform.position, waypoints[targetwaypoint].position) <= waypointRadius)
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
		// Unity's Vector3 equality is approximate, so this logs on every frame the object rests at
		// the last waypoint.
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

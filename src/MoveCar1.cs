/*
 * Shuttles the object between Target and Target1, facing the one it heads for. It moves 50 units
 * per second until within 2 units, then turns to the other, starting toward Target.
 */
using UnityEngine;

public class MoveCar1 : MonoBehaviour {

	public GameObject Target;
	public GameObject Target1;
	bool moveright;
	bool moveleft;
	void Start () {
	
		moveright = true;
		
	}
	
	// Update is called once per frame
	void Update () {
	
		if (moveleft)
		{
			transform.LookAt (Target1.transform);
			if(Vector3.Distance(transform.position, Target1.transform.position) > 2)
			{
				transform.position = Vector3.MoveTowards(transform.position, Target1.transform.position, Time.deltaTime * 50);
			}
			else
			{
				moveright = true;
				moveleft = false;
			}
		
		}
		// This is checked after the moveleft block, so a switch made there moves the object back
		// in the same frame.
		if (moveright)
		{
			transform.LookAt (Target.transform);
			if(Vector3.Distance(transform.position, Target.transform.position) > 2)
			{
				transform.position = Vector3.MoveTowards(transform.position, Target.transform.position, Time.deltaTime * 50);
			}
			else
			{
				moveleft = true;
				moveright = false;
			}
		}
	
	
	}
}

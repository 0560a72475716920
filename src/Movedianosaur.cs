/*
 * Walks the object back and forth between Target1 and Target with a looping walk animation,
 * starting toward Target1. It faces its goal and moves 50 units per second until within 2 units,
 * then switches.
 */
using UnityEngine;

public class Movedianosaur : MonoBehaviour {
	public GameObject Target;
	public GameObject Target1;
	bool moveright;
	bool moveleft;
	// Use this for initialization
	void Start () {
		// Uses the legacy Animation component, which needs a clip named walk.
		animation.Play("walk");
		animation.wrapMode=WrapMode.Loop;
		moveleft=true;
	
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

using UnityEngine;

public class PowerPoleEffect : MonoBehaviour {

	public ParticleSystem FireEffect1;
	public ParticleSystem FireEffect2;

	// Use this for initialization
	void Start () {
	
		//find magma burst particle system and use it as the fire effect
		if (GameObject.Find("Magma Burst"))
		{
			// FireEffect1 stays unset when no Magma Burst object exists.
			FireEffect1 = GameObject.Find("Magma Burst").particleSystem;
		}
	}
	
	// Update is called once per frame
	void Update () {
		//straighten rotation control
		if ( transform.rotation.eulerAngles.z >=20)
		{
			transform.localRotation = Quaternion.Euler(0,0,0);
		}
	
	}
	
	void OnCollisionEnter(Collision ColObj)
	{
		//when player touches it, burst into flames
		if ( ColObj.gameObject.tag == "Player" )
		{
			// Invoke defers DestroyMe until after this handler, so the fire effect below still
			// starts before the pole goes.
			Invoke ("DestroyMe",0.0f);
			FireEffect1.Play();
			FireEffect1.gameObject.SetActive(true);
            Debug.Log("dinohitpowerpole");
		}	
	}
	
	
	
	
	
	/// <summary>
	/// Destroy takes effect at the end of the frame, so the score and target count below still
	/// update; a missing LevelScore key reads as 0.
	/// </summary>
	void DestroyMe()
	{
		//destroy game object
		Destroy(this.gameObject);
		//increase score, increase count of destroyed game objects
		PlayerPrefs.SetInt("LevelScore", PlayerPrefs.GetInt("LevelScore") +100);
		GameManager.TargetsFinished = GameManager.TargetsFinished +1;
	}
	
	
	
	
}

using UnityEngine;

/// <summary>
/// Holds a tyre array but has no behaviour.
/// </summary>
public class tyrerotate : MonoBehaviour {
	GameObject[] tyre;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

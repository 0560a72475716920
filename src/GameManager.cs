using UnityEngine;

/// <summary>
/// Keeps the game's count of destroyed targets.
/// </summary>
public class GameManager : MonoBehaviour {

	public static int TargetsFinished;
}

using UnityEngine;

/// <summary>
/// The loading screen; LevelToGo names the level it leads to.
/// </summary>
public class Loading : MonoBehaviour {

	public static string LevelToGo;
}

using UnityEngine;

/// <summary>
/// Throws made this session, on "SceneTraveller"; adFrequency is set in the Inspector.
/// </summary>
public class SessionThrowCount : MonoBehaviour {

	public int adFrequency;
	public int count;
}

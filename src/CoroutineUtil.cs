using UnityEngine;
using System.Collections;

public static class CoroutineUtil {

	/// <summary>
	/// Ends once that many seconds of real time have passed, whatever the time scale.
	/// </summary>
	public static IEnumerator WaitForRealSeconds(float time){
		float start = Time.realtimeSinceStartup;
		while (Time.realtimeSinceStartup < start + time) {
			yield return null;
		}
	}
}

using UnityEngine;

/// <summary>
/// Shows message until it is tapped.
/// </summary>
public class MessageBox : MonoBehaviour {

	public string message;

	void OnGUI(){
		if (GUILayout.Button(message)) {
			Destroy(gameObject);
		}
	}
}

/*
 * Draws a GUI button from this transform's position and scale and, when it is pressed, loads the
 * scene that follows the active one in build order.
 */
using UnityEngine;
using Prime31;
using UnityEngine.UI;

public class TapToNextScene : MonoBehaviour
{
	public GUISkin gs;

	private float resMult;
	
	private void OnGUI()
	{
        if (GUI.Button(new Rect(this.transform.localPosition.x * Screen.width + this.transform.localScale.x * Screen.width, this.transform.localPosition.y * Screen.height + this.transform.localScale.y * Screen.height / 2 , this.transform.localScale.x * Screen.width, this.transform.localScale.y * Screen.height), " ", gs.customStyles[0]))
		{
			this.tap();
		}
	}
	
	private void tap()
	{
		Debug.Log("Loading next scene");
        // Uses the build index plus one, so from index 2 it loads index 3.
        UnityEngine.SceneManagement.SceneManager.LoadScene(UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex + 1);
	}
}

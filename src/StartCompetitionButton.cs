/*
 * Draws a GUI button whose position and size come from this transform. When pressed, it activates
 * one list of objects, deactivates another and starts a competition through GameScript.
 */
using UnityEngine;
using Prime31;
using UnityEngine.UI;

public class StartCompetitionButton : MonoBehaviour
{
    public GUISkin gs;
    public GameObject[] activateThese;
    public GameObject[] disableThese;

    private GameScript gameScript;

    // Use this for initialization
    void Start()
    {
        // tap needs gameScript, which is looked up only when a GameScript object exists.
        if (GameObject.Find("GameScript"))
        {
            gameScript = GameObject.Find("GameScript").GetComponent<GameScript>();
        }
    }

    private void OnGUI()
    {
        // Transform values are fractions of the screen, with y measured from the bottom and the
        // rect centred on the position: position (0.5, 0.2) and scale (0.2, 0.1) on a 1000×500
        // screen give a 200×50 rect at (400, 375).
        if (GUI.Button(new Rect(this.transform.localPosition.x * Screen.width - this.transform.localScale.x * Screen.width / 2, Screen.height - this.transform.localPosition.y * Screen.height - this.transform.localScale.y * Screen.height / 2, this.transform.localScale.x * Screen.width, this.transform.localScale.y * Screen.height), " ", gs.customStyles[0]))
        {
            this.tap();
        }
    }

    private void tap()
    {
        foreach (GameObject go in activateThese)
        {
            go.SetActive(true);
        }
        foreach (GameObject go in disableThese)
        {
            go.SetActive(false);
        }

		//Start competition
        gameScript.StartCompetition();
    }
}

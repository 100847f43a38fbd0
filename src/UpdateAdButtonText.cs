/*
 * Every frame, shows how far the session's count is from adFrequency before the next ad. It makes
 * the parent button group interactable only when fewer than 50 remain.
 */
using UnityEngine;
using UnityEngine.UI;

public class UpdateAdButtonText : MonoBehaviour 
{
    private GameScript gameScript;
    private SessionThrowCount stc;

    private Text t;

	// Use this for initialization
	void Start ()
    {
        gameScript = GameObject.Find("GameScript").GetComponent<GameScript>();
        stc = GameObject.Find("SceneTraveller").GetComponent<SessionThrowCount>();

        t = this.GetComponent<Text>();
	}
	
	// Update is called once per frame
	void Update ()
    {
        // With adFrequency 100 and count 30, 70 remain and the group is disabled; at count 60, 40
        // remain and the group is enabled.
        if ((stc.adFrequency - stc.count) > 49)
        {
            t.text = gameScript.Translate("nextAdAfter") + ": " + (stc.adFrequency - stc.count) + ".\n" + gameScript.Translate("pushAdLimit") + " 50.";

            t.transform.parent.gameObject.GetComponent<CanvasGroup>().interactable = false;
        }
        else
        {
            t.text = gameScript.Translate("nextAdAfter") + ": " + (stc.adFrequency - stc.count) + ".\n" + gameScript.Translate("pushAd");

            t.transform.parent.gameObject.GetComponent<CanvasGroup>().interactable = true;
        }        
    }
}

/*
 * Shows a GUI button that replays the last Everyplay recording, tracking recording state through
 * Everyplay's start and stop events. The button is drawn only when all of these hold: a recording
 * has stopped, none is in progress, GameScript.recordVideo is on, and the active scene is not
 * AudioRecording. Pressing it activates and deactivates two object lists, then plays the last
 * recording if Everyplay is supported.
 */
using UnityEngine;
using Prime31;
using UnityEngine.SceneManagement;

public class ViewRecordingButton : MonoBehaviour
{
	public GUISkin gs;
    public GameObject disabledIcon;
    public GameObject[] activateThese;
    public GameObject[] disableThese;

    private bool hasRecording = false;
    private bool isRecording = false;

    private GameScript gameScript;
	
    // Use this for initialization
    void Start ()
	{
        gameScript = GameObject.Find("GameScript").GetComponent<GameScript>();

        // The texture stays hidden until OnRecordingStopped shows it.
        this.GetComponent<GUITexture>().enabled = false;
        Everyplay.RecordingStarted += OnRecordingStarted;
        Everyplay.RecordingStopped += OnRecordingStopped;
    }

    /// <summary>
    /// After each level load, hides disabledIcon in the AudioRecording scene and shows it in every
    /// other scene.
    /// </summary>
    private void OnLevelWasLoaded()
    {
        if(SceneManager.GetActiveScene().name == "AudioRecording")
        {
            disabledIcon.SetActive(false);
        }
        else
        {
            disabledIcon.SetActive(true);
        }
    }

    private void OnGUI()
    {
        if(!hasRecording || isRecording || !gameScript.recordVideo || Everyplay.IsRecording() || SceneManager.GetActiveScene().name == "AudioRecording")
        {
            return;
        }
        else if (GUI.Button(new Rect(this.transform.localPosition.x * Screen.width - this.transform.localScale.x * Screen.width / 2, Screen.height - this.transform.localPosition.y * Screen.height - this.transform.localScale.y * Screen.height / 2, this.transform.localScale.x * Screen.width, this.transform.localScale.y * Screen.height), " ", gs.customStyles[0]))
        {
            this.Tap();
        }
	}
	
	private void Tap()
	{
		Debug.Log("Tap");
        foreach (GameObject go in activateThese)
        {
            go.SetActive(true);
        }
        foreach (GameObject go in disableThese)
        {
            go.SetActive(false);
        }

        if (Everyplay.IsSupported())
        {
            Everyplay.PlayLastRecording();
        }
        else
        {
            Debug.Log("Everyplay not supported");
        }
	}
	
    public void OnRecordingStarted()
    {       
        Debug.Log("Recording started");
        this.GetComponent<GUITexture>().enabled = false;
        isRecording = true;
    }

    /// <summary>
    /// hasRecording is set only here, so the button can appear only after a recording has stopped
    /// while this object was listening.
    /// </summary>
    public void OnRecordingStopped()
    {
        Debug.Log("Recording stopped");
        this.GetComponent<GUITexture>().enabled = true;
        hasRecording = true;
        isRecording = false;
    }
}

/*
 * Keeps the menu's mode and level buttons in step with GameScript's gameMode and loadedLevel,
 * showing the matching button at full alpha and the others at half. Refresh runs on both Start and
 * OnEnable. Picking a new level locks the CanvasGroup until that scene is loaded and the game has
 * started. Picking a new mode reloads the current level.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class GameModeSelection : MonoBehaviour {

	public Button[] modeButtons;
	public Button[] levelButtons;
	public bool refreshed;
	private GameScript gameScript;

	// Use this for initialization
	void Start () {
		gameScript = GameObject.Find("GameScript").GetComponent<GameScript>();
		StartCoroutine(Refresh());

	}

	void OnEnable(){
		StartCoroutine(Refresh());
	}

	IEnumerator Refresh(){
		// OnEnable can run before Start has found GameScript, so Refresh waits for the reference
		// instead of dereferencing null.
		while (gameScript==null) {yield return null;}
		UpdateModeSelection(gameScript.gameMode);
		UpdateLevelSelection(gameScript.loadedLevel);
		refreshed = true;
		gameObject.GetComponent<CanvasGroup>().interactable = true;
	}

	IEnumerator WaitUntilLevelLoaded(string name){
		// Both conditions must hold in order: the named scene is reported as loaded, and then the
		// game has started, before a competition may start.
		while (name != gameScript.loadedLevel) {yield return null;}
		while (!gameScript.gameStarted) {yield return null;}

		if(gameScript.competitionIsOn){
			gameScript.StartCompetition();
		}
		gameObject.GetComponent<CanvasGroup>().interactable = true;

	}

	public void UpdateLevel(string name){
		if (gameScript.loadedLevel != name) {
			gameObject.GetComponent<CanvasGroup>().interactable = false;
			// The coroutine is started before LoadScene so it is already waiting when loadedLevel
			// changes.
			StartCoroutine(WaitUntilLevelLoaded(name));
			UpdateLevelSelection(name);
			gameScript.LoadScene(name);
		}
	}

	public void UpdateProjectile(string name){
		if (gameScript.gameMode != name) {
			UpdateModeSelection(name);
			gameScript.UpdateGameMode(name);
			// The new mode takes effect by reloading the level that is already loaded.
			gameScript.LoadScene(gameScript.loadedLevel);
		}
	}

	public void UpdateModeSelection(string name){
		foreach(Button button in modeButtons){
			if(button.name == name){
				button.gameObject.GetComponent<CanvasRenderer>().SetAlpha(1);
			} else {
				button.gameObject.GetComponent<CanvasRenderer>().SetAlpha(0.5f);
			}
		}
		// Level buttons are also resynced here against the level actually loaded.
		foreach(Button button in levelButtons){
			if(button.name == gameScript.loadedLevel){
				button.gameObject.GetComponent<CanvasRenderer>().SetAlpha(1);
			} else {
				button.gameObject.GetComponent<CanvasRenderer>().SetAlpha(0.5f);
			}
		}
	}

	public void UpdateLevelSelection(string name){
		foreach(Button button in levelButtons){
			if(button.name == name){
				button.gameObject.GetComponent<CanvasRenderer>().SetAlpha(1);
			} else {
				button.gameObject.GetComponent<CanvasRenderer>().SetAlpha(0.5f);
			}
		}
	}

	public void CloseMenu(){
		StartCoroutine(WaitForUntap());
		gameObject.GetComponent<CanvasGroup>().interactable = false;
	}

	IEnumerator WaitForUntap(){
		// Hiding waits until no finger touches the screen, so the press on the close button ends
		// before the controls are shown again.
		while (Input.touchCount > 0) {yield return null;}
		gameScript.controls.SetActive(true);
		gameObject.SetActive(false);
	}

}

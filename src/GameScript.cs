using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.SocialPlatforms;

/// <summary>
/// The game's state, on the object "GameScript": mode, level, competition, user and texts.
/// </summary>
public class GameScript : MonoBehaviour {

	public bool gamesPlatformActivated;
	public ILocalUser userData;
	public string gameMode = "Javelin";
	public string loadedLevel;
	public bool gameStarted;
	public bool competitionIsOn;
	public bool recordVideo;
	public GameObject controls;

	private string userID;

	void Start () {
		gamesPlatformActivated = true;
		loadedLevel = SceneManager.GetActiveScene().name;
		gameStarted = true;
	}

	/// <summary>
	/// Makes id the current user and restores the game mode that this user last chose.
	/// </summary>
	public void LoadUserData(string id){
		userID = id;
		string mode = PlayerPrefs.GetString("gameMode_" + id);
		if (mode != string.Empty) {
			gameMode = mode;
		}
	}

	public void UpdateGameMode(string name){
		gameMode = name;
		PlayerPrefs.SetString("gameMode_" + userID, name);
	}

	public void LoadScene(string name){
		gameStarted = false;
		SceneManager.LoadScene(name);
	}

	void OnLevelWasLoaded(){
		loadedLevel = SceneManager.GetActiveScene().name;
		gameStarted = true;
	}

	public void StartCompetition(){
		competitionIsOn = true;
	}

	public void UpdateControls(){
		controls.SetActive(gameStarted);
	}

	public string Translate(string key){
		switch (key) {
		case "nextAdAfter": return "next ad after";
		case "pushAdLimit": return "The next ad can be watched early when fewer throws are left than";
		case "pushAd": return "Tap to watch the next ad now.";
		default: return key;
		}
	}
}

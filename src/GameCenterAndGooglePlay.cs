using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.GameCenter;
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine.UI;

public class GameCenterAndGooglePlay : MonoBehaviour {

	public string userID;
	private ArrayList scoreData;
	private ArrayList userNames;
	private int count;
	private GameScript gameScript;

	void Start(){
		gameScript = GameObject.Find("GameScript").GetComponent<GameScript>();
		
		userID ="TestUser";

		//Authenticate once the games platform has been activated (gives up after 5 seconds).
		StartCoroutine(WaitForGamesPlatform());
	}

	public void DebugText (string s)
	{            
		//This will write to the logs.
		count += 1;
		// count still increases for an empty string, but nothing is logged.
		if(s!=String.Empty){Debug.Log(s);}
	}

	/// <summary>
	/// Polls once per frame. After 5 seconds of real time without activation it stops, and
	/// AuthenticateUser is not called from here.
	/// </summary>
	IEnumerator WaitForGamesPlatform(){
		float startTime = Time.realtimeSinceStartup;
		while (!gameScript.gamesPlatformActivated) {
			if (Time.realtimeSinceStartup - startTime > 5f) {
				yield break;
			}
			yield return null;
		}
		AuthenticateUser();
	}

	//Used to authenticate users.
	public void AuthenticateUser()
	{
		//Game Center Or Google Play (based on platform active)
		Debug.Log("GCGP AuthenticateUser()");
		Social.localUser.Authenticate((bool success) => {
			if (success){
				//Name.
				string userInfo = "Username: " + Social.localUser.userName +
					"\nUser ID: " + Social.localUser.id +
						"\nIsUnderage: " + Social.localUser.underage;
				//Print user information to console.
				Debug.Log(userInfo);

				//If we get the user's id.
				userID = Social.localUser.id;

				//Reset game objects and scripts.
				gameScript.userData = Social.localUser;

				// A user named "Lerpz" is handled like a failed sign-in and loads data under
				// "null".
				if(Social.localUser.userName == "Lerpz"){
					Debug.Log("Authentication failed as Lerpz in GCGP");
					gameScript.LoadUserData("null");
				} else {
					gameScript.LoadUserData(userID);

				}
				

			} else {
				//If no user is signed in we can try loading the score.
				Debug.Log("Authentication failed as success was false in GCGP");
				// "temp" marks a failed sign-in. LoadScores and LoadAchievements retry
				// authentication when they see it.
				userID = "temp";
				gameScript.userData = null;
				gameScript.LoadUserData("null");

			}       
		});
	}

	

	public void LoadScores(){
		if (userID == "temp") {
			// The leaderboard UI is shown right away without waiting for this retry's callback.
			AuthenticateUser ();	
		}
		Social.ShowLeaderboardUI();
	}

	public void LoadAchievements(){
		if (userID == "temp") {
			AuthenticateUser ();	
		}
		Social.ShowAchievementsUI();
	}				
		

	void ShowMessage(string msg) {
		GameObject clone = Instantiate(Resources.Load("MessageBox")) as GameObject;
		MessageBox mb = clone.GetComponent<MessageBox>();
		mb.message = msg;
	}
}

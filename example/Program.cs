// The start: does Unity's part for one throw. Builds the objects that the game's scenes hold, signs
// in, reports the throw given on the command line, then opens the leaderboards and achievements.
// Usage: dotnet run --project example -- DISTANCE GAMEMODE [ACHIEVEMENT]
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
	public static int Main(string[] args)
	{
		if (args.Length < 2) {
			System.Console.Error.WriteLine("usage: DISTANCE GAMEMODE [ACHIEVEMENT], e.g. 72.34 Javelin 100_Javelin");
			return 2;
		}
		Host.Reset();
		Screen.width = 1080;
		Screen.height = 1920;
		Application.platform = RuntimePlatform.Android;
		SceneManager.buildList = new[] { "Stadium", "Beach", "Moon", "AudioRecording" };
		Social.account = ("Player", "player-1");

		new GameObject("GameScript").AddComponent<GameScript>();
		GameObject traveller = new GameObject("SceneTraveller");
		GameCenterAndGooglePlay gcgp = traveller.AddComponent<GameCenterAndGooglePlay>();
		traveller.AddComponent<SessionThrowCount>();
		for (int i = 0; i < 300 && gcgp.userID != Social.localUser.id; i++) { Host.Frame(); }

		GameObject throwObject = new GameObject("WebSaver");
		WebSaver saver = throwObject.AddComponent<WebSaver>();
		saver.d = args[0];
		saver.gameMode = args[1];
		saver.a = args.Length > 2 ? args[2] : string.Empty;
		for (int i = 0; i < 1000 && throwObject; i++) { Host.Frame(); }
		Debug.Log(throwObject ? "The WebSaver is still waiting" : "The WebSaver is done");

		gcgp.LoadScores();
		gcgp.LoadAchievements();
		return 0;
	}
}

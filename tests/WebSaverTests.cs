/*
 * Checks how a WebSaver turns a throw into a leaderboard score and an optional achievement, and
 * what it keeps in PlayerPrefs when the service refuses or does not answer. The constructor runs
 * before each test and signs Ann in on Android. Throw creates a saver and sets its fields before
 * its first frame runs.
 */
using UnityEngine;
using Xunit;

/// <summary>A WebSaver reports a throw, keeps what is not taken and resends it.</summary>
public class WebSaverTests : GameTest
{
	private const string Board = GPGSIds.leaderboard_javelin_single_throw;
	private const string Achievement = GPGSIds.achievement_100_javelin_throws;

	public WebSaverTests()
	{
		Application.platform = RuntimePlatform.Android;
		Social.account = ("Ann", "ann-1");
		Host.Frames(3);
	}

	private static GameObject Throw(string d, string gameMode, string a = "")
	{
		GameObject go = new GameObject("WebSaver");
		WebSaver saver = go.AddComponent<WebSaver>();
		saver.d = d;
		saver.gameMode = gameMode;
		saver.a = a;
		return go;
	}

	[Fact]
	public void ScoreIsReportedAndTheWebSaverEnds()
	{
		// A distance string is reported in hundredths, so "72.34" becomes 7234. Assert.False on
		// the GameObject passes once the saver has been destroyed.
		GameObject saver = Throw("72.34", "Javelin");
		Host.Frames(3);

		Assert.Equal(7234, Social.scores[Board]);
		Assert.False(saver);
	}

	[Fact]
	public void AchievementIsUnlockedAfterTheScore()
	{
		GameObject saver = Throw("72.34", "Javelin", "100_Javelin");
		Host.Frames(3);

		Assert.Equal(7234, Social.scores[Board]);
		Assert.Equal(100, Social.achievements[Achievement]);
		Assert.False(saver);
	}

	[Fact]
	public void RefusedReportsAreKeptThenResentAndCleared()
	{
		Social.service = Social.Service.Refusing;
		Throw("72.34", "Javelin", "100_Javelin");
		Host.Frames(3);
		// Refused data is stored under keys that end in the user ID: the score per mode as
		// backupscore_<mode>_<id>, and the achievement under its own name.
		Assert.Equal(7234, PlayerPrefs.GetInt("backupscore_Javelin_ann-1"));
		Assert.Equal("100_Javelin", PlayerPrefs.GetString("100_Javelin_ann-1"));

		Throw("80", "Javelin");
		Host.Frames(3);
		Throw("60", "Javelin");
		Host.Frames(3);
		// Only the higher backup survives: 80 stores 8000, and a later 60 (6000) leaves 8000.
		Assert.Equal(8000, PlayerPrefs.GetInt("backupscore_Javelin_ann-1"));
		Assert.Empty(Social.scores);

		Social.service = Social.Service.Reachable;
		// A reachable throw in another mode also sends the stored Javelin score and achievement,
		// then clears both keys.
		GameObject saver = Throw("10", "Boot");
		Host.Frames(3);
		Assert.Equal(8000, Social.scores[Board]);
		Assert.Equal(100, Social.achievements[Achievement]);
		Assert.Equal(1000, Social.scores[GPGSIds.leaderboard_boot_single_throw]);
		Assert.Equal(0, PlayerPrefs.GetInt("backupscore_Javelin_ann-1"));
		Assert.Equal("", PlayerPrefs.GetString("100_Javelin_ann-1"));
		Assert.False(saver);
	}

	[Fact]
	public void UnansweredScoreIsKeptAfterFiveSeconds()
	{
		Social.service = Social.Service.Unanswering;
		GameObject saver = Throw("72.34", "Javelin");
		// Five seconds is the cutoff: at 4.9 nothing is stored, and at 5.1 the score is backed up
		// and the saver is gone.
		Host.Seconds(4.9f);
		Assert.Equal(0, PlayerPrefs.GetInt("backupscore_Javelin_ann-1"));

		Host.Seconds(0.2f);
		Assert.Equal(7234, PlayerPrefs.GetInt("backupscore_Javelin_ann-1"));
		Assert.False(saver);
	}

	[Theory]
	[InlineData(RuntimePlatform.IPhonePlayer, "Boot", "JavelinSummerBoot")]
	[InlineData(RuntimePlatform.Android, "BeachBootCompetition", GPGSIds.leaderboard_boot_competition_average_beach)]
	public void BoardDependsOnPlatformAndMode(RuntimePlatform platform, string gameMode, string board)
	{
		Application.platform = platform;
		Throw("72.34", gameMode);
		Host.Frames(3);

		Assert.Equal(7234, Social.scores[board]);
	}

	[Fact]
	public void EmptyGameModeLogsAnErrorAndSendsNothing()
	{
		Throw("72.34", "");
		Host.Seconds(8);

		Assert.Contains("Error: Can't save, no gameMode set", Debug.lines);
		Assert.Empty(Social.scores);
	}

	[Fact]
	public void NoSceneTravellerLogsAnErrorAndSendsNothing()
	{
		gcgp.gameObject.SetActive(false);
		Throw("72.34", "Javelin");
		Host.Seconds(8);

		Assert.Contains("Error: Can't save, no SceneTraveller", Debug.lines);
		Assert.Empty(Social.scores);
	}
}

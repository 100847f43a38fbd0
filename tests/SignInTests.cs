/*
 * Checks which user ID, user data and saved game mode the sign-in flow settles on. Each test sets
 * a Social account or none, then runs three frames so sign-in can finish.
 */
using UnityEngine;
using Xunit;

/// <summary>Sign-in, leaderboards and achievements.</summary>
public class SignInTests : GameTest
{
	[Fact]
	public void SignedInUserGetsTheirDataLoaded()
	{
		Social.account = ("Ann", "ann-1");
		PlayerPrefs.SetString("gameMode_ann-1", "Boot");
		Host.Frames(3);

		Assert.Equal("ann-1", gcgp.userID);
		Assert.Same(Social.localUser, gameScript.userData);
		Assert.Equal("Boot", gameScript.gameMode);
	}

	[Fact]
	public void LerpzLoadsTheDataOfNull()
	{
		// Although the ID is lerpz-1, the game mode is read from the gameMode_null key.
		Social.account = ("Lerpz", "lerpz-1");
		PlayerPrefs.SetString("gameMode_null", "Cellular");
		PlayerPrefs.SetString("gameMode_lerpz-1", "Boot");
		Host.Frames(3);

		Assert.Equal("lerpz-1", gcgp.userID);
		Assert.Equal("Cellular", gameScript.gameMode);
	}

	[Fact]
	public void RefusedSignInIsTemp()
	{
		PlayerPrefs.SetString("gameMode_null", "Cellular");
		Host.Frames(3);

		Assert.Equal("temp", gcgp.userID);
		Assert.Null(gameScript.userData);
		Assert.Equal("Cellular", gameScript.gameMode);
	}

	[Fact]
	public void NoSignInWhenThePlatformIsNeverActivated()
	{
		Social.account = ("Ann", "ann-1");
		// gameScript stays disabled past five seconds, so setting the activated flag afterwards
		// must not trigger authentication, and the default TestUser ID stays.
		gameScript.enabled = false;
		Host.Seconds(5.1f);
		gameScript.gamesPlatformActivated = true;
		Host.Frames(3);

		Assert.Equal("TestUser", gcgp.userID);
		Assert.DoesNotContain("GCGP AuthenticateUser()", Debug.lines);
	}

	[Theory]
	[InlineData("LoadScores", "Leaderboards:")]
	[InlineData("LoadAchievements", "Achievements:")]
	public void AfterTempTheUISignsInAgainAndOpens(string method, string ui)
	{
		Host.Frames(3);
		Assert.Equal("temp", gcgp.userID);

		Social.account = ("Ann", "ann-1");
		// Reflection calls the public parameterless method named by the case on gcgp.
		typeof(GameCenterAndGooglePlay).GetMethod(method).Invoke(gcgp, null);

		Assert.Equal("ann-1", gcgp.userID);
		Assert.Contains(ui, Debug.lines);
	}
}

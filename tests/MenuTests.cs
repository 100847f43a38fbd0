using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>The mode and level menu, settings, start competition, next scene, new version panel and ad button text.</summary>
public class MenuTests : GameTest
{
	/// <summary>
	/// Gives GameScript a fresh Controls object; GameScript.UpdateControls later sets it active
	/// from gameStarted.
	/// </summary>
	private GameObject Controls()
	{
		gameScript.controls = new GameObject("Controls");
		return gameScript.controls;
	}

	/// <summary>
	/// Each button gets a CanvasRenderer, because the tests read a button's selection state back as
	/// that renderer's alpha.
	/// </summary>
	private static Button[] Buttons(params string[] names)
	{
		return System.Array.ConvertAll(names, name => {
			Button button = Build<Button>(name);
			button.gameObject.AddComponent<CanvasRenderer>();
			return button;
		});
	}

	private static float Alpha(Button[] buttons, int index)
	{
		return buttons[index].GetComponent<CanvasRenderer>().GetAlpha();
	}

	/// <summary>
	/// The CanvasGroup starts non-interactable so the tests can see the menu unlock it. Two frames
	/// let Start run and then one further frame before any assertion.
	/// </summary>
	private GameModeSelection Menu()
	{
		GameObject menu = new GameObject("Menu");
		menu.AddComponent<CanvasGroup>().interactable = false;
		GameModeSelection selection = menu.AddComponent<GameModeSelection>();
		selection.modeButtons = Buttons("Javelin", "Boot", "Cellular");
		selection.levelButtons = Buttons("Stadium", "Beach", "Moon");
		Host.Frames(2);
		return selection;
	}

	[Fact]
	public void MenuMarksTheModeAndLevelInUse()
	{
		GameModeSelection menu = Menu();

		// The default mode Javelin and the first scene Stadium are both at index 0, so only the
		// first button of each row is expected at full alpha.
		Assert.Equal(new[] { 1f, 0.5f, 0.5f }, new[] { Alpha(menu.modeButtons, 0), Alpha(menu.modeButtons, 1), Alpha(menu.modeButtons, 2) });
		Assert.Equal(new[] { 1f, 0.5f, 0.5f }, new[] { Alpha(menu.levelButtons, 0), Alpha(menu.levelButtons, 1), Alpha(menu.levelButtons, 2) });
		Assert.True(menu.GetComponent<CanvasGroup>().interactable);
	}

	[Fact]
	public void NewModeIsKeptForTheUserAndTheLevelReloads()
	{
		// The key gameMode_ann-1 can hold the mode only if GameScript.LoadUserData received ann-1
		// during Menu's frames, so a signed-in account is needed.
		Social.account = ("Ann", "ann-1");
		GameModeSelection menu = Menu();
		menu.UpdateProjectile("Boot");

		Assert.Equal("Boot", gameScript.gameMode);
		Assert.Equal("Boot", PlayerPrefs.GetString("gameMode_ann-1"));
		Assert.Equal(1f, Alpha(menu.modeButtons, 1));
		// LoadScene clears gameStarted at once. The reload happens in the next Frame, whose
		// OnLevelWasLoaded sets it back and records the scene, here Stadium again.
		Assert.False(gameScript.gameStarted);
		Host.Frame();
		Assert.True(gameScript.gameStarted);
		Assert.Equal("Stadium", gameScript.loadedLevel);
	}

	[Fact]
	public void NewLevelLoadsWithTheMenuLockedThenRestartsTheCompetition()
	{
		GameModeSelection menu = Menu();
		gameScript.competitionIsOn = true;
		menu.UpdateLevel("Beach");

		// The lock must hold through the frame that applies the load. Only the frame after it is
		// expected to restart the competition and unlock the menu.
		Assert.False(menu.GetComponent<CanvasGroup>().interactable);
		Assert.Equal(1f, Alpha(menu.levelButtons, 1));
		Host.Frame();
		Assert.Equal("Beach", SceneManager.GetActiveScene().name);
		Assert.Equal("Beach", gameScript.loadedLevel);
		Assert.False(menu.GetComponent<CanvasGroup>().interactable);
		Host.Frame();
		Assert.True(gameScript.competitionIsOn);
		Assert.True(menu.GetComponent<CanvasGroup>().interactable);
	}

	[Fact]
	public void ChoosingWhatIsSelectedChangesNothing()
	{
		GameModeSelection menu = Menu();
		menu.UpdateProjectile("Javelin");
		menu.UpdateLevel("Stadium");

		// Picking the mode and level already in use must not reload, so gameStarted stays true and
		// the Beach button stays at 0.5.
		Assert.True(gameScript.gameStarted);
		Assert.True(menu.GetComponent<CanvasGroup>().interactable);
		Assert.Equal(0.5f, Alpha(menu.levelButtons, 1));
	}

	[Fact]
	public void CloseMenuWaitsForTheTouchToEnd()
	{
		GameObject controls = Controls();
		controls.SetActive(false);
		GameModeSelection menu = Menu();
		// While a touch is still down, the menu stays open for any number of frames. The first
		// frame after touchCount drops to zero closes it and shows the controls.
		Input.touchCount = 1;
		menu.CloseMenu();
		Host.Frames(3);
		Assert.True(menu.gameObject.activeSelf);
		Assert.False(controls.activeSelf);

		Input.touchCount = 0;
		Host.Frame();
		Assert.False(menu.gameObject.activeSelf);
		Assert.True(controls.activeSelf);
	}

	[Theory]
	[InlineData("Save settings")]
	[InlineData("Cancel")]
	public void SettingsCloseAndShowButtonsAndControls(string button)
	{
		GameObject controls = Controls();
		SettingsGUI settings = Build<SettingsGUI>("Settings");
		settings.skin = new GUISkin();
		settings.controls = controls;
		settings.buttons = new GameObject("Buttons");
		settings.buttons.SetActive(false);
		controls.SetActive(false);
		Host.Frame();
		// After one frame at the reset screen size of 1080 by 1920, the button and toggle fonts of
		// the skin are expected to be 96.
		Assert.Equal(96, settings.skin.button.fontSize);
		Assert.Equal(96, settings.skin.toggle.fontSize);

		// A click given as text is seen only by the next frame's GUILayout.Button calls and is
		// cleared after that frame.
		Host.Click(button);
		Host.Frame();
		Assert.False(settings.gameObject.activeSelf);
		Assert.True(settings.buttons.activeSelf);
		Assert.True(controls.activeSelf);
	}

	[Fact]
	public void PrivacyPolicyOpensItsPage()
	{
		SettingsGUI settings = Build<SettingsGUI>("Settings");
		Controls();
		Host.Frame();
		Host.Click("Privacy policy (www page)");
		Host.Frame();

		Assert.Equal("http://www.privacy-info.example/privacypolicy.php", Application.openedURL);
		// Opening the page must leave the settings window open.
		Assert.True(settings.gameObject.activeSelf);
	}

	[Fact]
	public void StartCompetitionButtonStartsOnlyWhenClickedInside()
	{
		Screen.width = 1000;
		Screen.height = 2000;
		StartCompetitionButton button = Build<StartCompetitionButton>("StartCompetition");
		button.transform.localPosition = new Vector3(0.5f, 0.2f, 0);
		button.transform.localScale = new Vector3(0.4f, 0.1f, 1);
		button.gs = new GUISkin();
		button.activateThese = new[] { new GameObject("Competition") };
		button.disableThese = new[] { new GameObject("Practice") };
		button.activateThese[0].SetActive(false);

		// Click points are pixels with y counted from the top. With the button placed by these
		// position and scale fractions, y 1400 must miss and y 1600 must hit; a miss leaves
		// Practice active and the competition off.
		Host.Click(500, 1400);
		Host.Frame();
		Assert.False(gameScript.competitionIsOn);
		Assert.True(button.disableThese[0].activeSelf);

		Host.Click(500, 1600);
		Host.Frame();
		Assert.True(gameScript.competitionIsOn);
		Assert.True(button.activateThese[0].activeSelf);
		Assert.False(button.disableThese[0].activeSelf);
	}

	[Fact]
	public void StartCompetitionButtonStartsWithoutSceneTraveller()
	{
		// An inactive SceneTraveller is skipped by GameObject.Find and its behaviours get no
		// frames, yet the click must still start the competition.
		gcgp.gameObject.SetActive(false);
		Screen.width = 1000;
		Screen.height = 2000;
		StartCompetitionButton button = Build<StartCompetitionButton>("StartCompetition");
		button.gs = new GUISkin();
		button.activateThese = new GameObject[0];
		button.disableThese = new GameObject[0];

		Host.Click(100, 1500);
		Host.Frame();
		Assert.True(gameScript.competitionIsOn);
	}

	[Fact]
	public void TapToNextSceneLoadsTheNextInTheBuildList()
	{
		TapToNextScene tap = Build<TapToNextScene>("Next");
		tap.transform.localScale = new Vector3(0.2f, 0.1f, 1);
		tap.gs = new GUISkin();
		// Stadium is index 0 of the build list, so the next scene is Beach, applied at the end of
		// this frame.
		Host.Click(300, 150);
		Host.Frame();

		Assert.Equal("Beach", SceneManager.GetActiveScene().name);
	}

	[Theory]
	[InlineData(RuntimePlatform.Android, false, true, "https://play.google.com/store/apps/details?id=YOUR_PACKAGE_NAME", "true")]
	[InlineData(RuntimePlatform.IPhonePlayer, true, true, "https://itunes.apple.com/us/app/javelin-summer/idYOUR_APP_STORE_ID?mt=8", "")]
	[InlineData(RuntimePlatform.Android, false, false, null, "true")]
	public void NewVersionPanelOpensTheStoreAndKeepsTheReminder(RuntimePlatform platform, bool remind, bool yes, string url, string kept)
	{
		Application.platform = platform;
		newVersionPanel panel = Build<newVersionPanel>("NewVersion");
		panel.installedVersion = "1.0";
		panel.newVersion = "1.1";
		panel.description = "Faster throws.";
		panel.descriptionField = Build<Text>("Description");
		panel.reminder = Build<Toggle>("Reminder");
		panel.reminder.isOn = remind;
		Host.Frame();
		Assert.Equal("Your version: 1.0, new available version: 1.1.\nFaster throws.", panel.descriptionField.text);

		// A null url means nothing was opened, since Reset clears openedURL. The key reads true
		// whenever the reminder toggle was off, and reads empty when it was never set.
		if (yes) { panel.ClickYes(); } else { panel.ClickNo(); }
		Assert.Equal(url, Application.openedURL);
		Assert.Equal(kept, PlayerPrefs.GetString("doNotRemindOfNewVersion_1.1"));
		Assert.False(panel.gameObject.activeSelf);
	}

	[Theory]
	[InlineData(80, "next ad after: 40.\nTap to watch the next ad now.", true)]
	[InlineData(10, "next ad after: 110.\nThe next ad can be watched early when fewer throws are left than 50.", false)]
	public void AdButtonTextCountsDownToTheNextAd(int count, string text, bool interactable)
	{
		GameObject adButton = new GameObject("AdButton");
		adButton.AddComponent<CanvasGroup>();
		UpdateAdButtonText label = Build<UpdateAdButtonText>("AdText");
		label.gameObject.AddComponent<Text>();
		// The label is parented to AdButton, whose CanvasGroup the test checks.
		label.transform.parent = adButton.transform;
		// With 120 throws per ad, count 80 leaves 40, fewer than 50, so the push text shows and
		// the button is interactable. Count 10 leaves 110, so only the limit is shown and the
		// button is locked.
		throwCount.adFrequency = 120;
		throwCount.count = count;
		Host.Frame();

		Assert.Equal(text, label.GetComponent<Text>().text);
		Assert.Equal(interactable, adButton.GetComponent<CanvasGroup>().interactable);
	}
}

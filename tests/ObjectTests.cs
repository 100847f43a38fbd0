/*
 * Exercises four game components through a simulated host and checks what they show or log.
 * Recording builds a wired view-recording button, and Tap clicks a fixed point and then runs a
 * frame so the click is handled before the next assertion.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>View recording, show while pressed, visible to one camera, full-screen GUI texture.</summary>
public class ObjectTests : GameTest
{
	/// <summary>
	/// Replay starts inactive so a tap can be seen turning it on; the last frame lets the button
	/// set itself up.
	/// </summary>
	private ViewRecordingButton Recording()
	{
		gameScript.recordVideo = true;
		GameObject go = new GameObject("ViewRecording");
		go.AddComponent<GUITexture>();
		ViewRecordingButton button = go.AddComponent<ViewRecordingButton>();
		button.transform.localPosition = new Vector3(0.5f, 0.2f, 0);
		button.transform.localScale = new Vector3(0.4f, 0.1f, 1);
		button.gs = new GUISkin();
		button.disabledIcon = new GameObject("DisabledIcon");
		button.activateThese = new[] { new GameObject("Replay") };
		button.disableThese = new[] { new GameObject("Game") };
		button.activateThese[0].SetActive(false);
		Host.Frame();
		return button;
	}

	private static void Tap()
	{
		Host.Click(540, 1500);
		Host.Frame();
	}

	/// <summary>
	/// With Everyplay unsupported the tap still swaps Replay and Game; only the playback log line
	/// differs.
	/// </summary>
	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void RecordingButtonShowsOnceARecordingStopsAndPlaysIt(bool supported)
	{
		Everyplay.supported = supported;
		ViewRecordingButton button = Recording();
		Assert.False(button.GetComponent<GUITexture>().enabled);

		Everyplay.StartRecording();
		Tap();
		Assert.False(button.GetComponent<GUITexture>().enabled);
		Assert.DoesNotContain("Tap", Debug.lines);

		Everyplay.StopRecording();
		Assert.True(button.GetComponent<GUITexture>().enabled);
		Tap();
		Assert.True(button.activateThese[0].activeSelf);
		Assert.False(button.disableThese[0].activeSelf);
		Assert.Equal(supported, Debug.lines.Contains("Everyplay: playing the last recording"));
	}

	[Fact]
	public void NoRecordingButtonInTheAudioRecordingScene()
	{
		ViewRecordingButton button = Recording();
		Everyplay.StartRecording();
		Everyplay.StopRecording();
		// In AudioRecording the disabled icon is hidden and taps are ignored; back in Stadium the
		// icon shows again.
		SceneManager.LoadScene("AudioRecording");
		Host.Frame();
		Assert.False(button.disabledIcon.activeSelf);
		Tap();
		Assert.DoesNotContain("Tap", Debug.lines);

		SceneManager.LoadScene("Stadium");
		Host.Frame();
		Assert.True(button.disabledIcon.activeSelf);
	}

	[Theory]
	[InlineData("OnMouseDown", "OnMouseUp")]
	[InlineData("OnSelect", "OnDeselect")]
	public void ObjectsShowOnlyWhilePressed(string press, string release)
	{
		ShowObjectWhenPressed pressed = Build<ShowObjectWhenPressed>("Hint");
		pressed.activateThese = new[] { new GameObject("Arrow") };
		pressed.activateThese[0].SetActive(false);

		// SendMessage calls the handler by name, so one body covers both the mouse pair and the
		// select pair.
		pressed.gameObject.SendMessage(press);
		Assert.True(pressed.activateThese[0].activeSelf);
		pressed.gameObject.SendMessage(release);
		Assert.False(pressed.activateThese[0].activeSelf);
	}

	[Fact]
	public void RendererFollowsTheCamera()
	{
		VisibleToCamera visible = Build<VisibleToCamera>("Marker");
		Renderer renderer = visible.gameObject.AddComponent<Renderer>();
		visible.visibleFor = Build<Camera>("Camera");

		visible.visibleFor.enabled = false;
		// Each toggle needs a frame, because the renderer is checked only after a frame has copied
		// the camera's enabled flag.
		Host.Frame();
		Assert.False(renderer.enabled);
		visible.visibleFor.enabled = true;
		Host.Frame();
		Assert.True(renderer.enabled);
	}

	/// <summary>
	/// One axis is stretched by the ratio of aspect ratios: screen 1500/1000 = 1.5 and texture
	/// 200/100 = 2 give x = 2/1.5 ≈ 1.333, and a 100x200 texture gives y = 1.5/0.5 = 3. A portrait
	/// screen keeps both scales at 1 and logs the warning.
	/// </summary>
	[Theory]
	[InlineData(1500, 1000, 200, 100, 1.333f, 1f, false)]
	[InlineData(1500, 1000, 100, 200, 1f, 3f, false)]
	[InlineData(1000, 1500, 200, 100, 1f, 1f, true)]
	public void GUITextureCoversALandscapeScreen(int width, int height, int textureWidth, int textureHeight, float x, float y, bool warned)
	{
		Screen.width = width;
		Screen.height = height;
		GUITexture texture = Build<GUITexture>("Background");
		texture.texture = new Texture { width = textureWidth, height = textureHeight };
		texture.gameObject.AddComponent<FullScreenGUITexture>();
		Host.Frame();

		Assert.Equal(x, texture.transform.localScale.x, 3);
		Assert.Equal(y, texture.transform.localScale.y, 3);
		Assert.Equal(warned, Debug.lines.Contains("Warning: Screen resolution suggests Portrait mode is used, texture won't match the screen"));
	}
}

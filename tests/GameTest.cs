using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine stand-in is static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a reset engine holding what every scene holds: "GameScript", and
/// "SceneTraveller" with GameCenterAndGooglePlay and SessionThrowCount.
/// </summary>
public abstract class GameTest
{
	protected readonly GameScript gameScript;
	protected readonly GameCenterAndGooglePlay gcgp;
	protected readonly SessionThrowCount throwCount;

	protected GameTest()
	{
		Host.Reset();
		SceneManager.buildList = new[] { "Stadium", "Beach", "Moon", "AudioRecording" };
		gameScript = Build<GameScript>("GameScript");
		GameObject traveller = new GameObject("SceneTraveller");
		gcgp = traveller.AddComponent<GameCenterAndGooglePlay>();
		throwCount = traveller.AddComponent<SessionThrowCount>();
	}

	protected static T Build<T>(string name) where T : Component
	{
		return new GameObject(name).AddComponent<T>();
	}
}

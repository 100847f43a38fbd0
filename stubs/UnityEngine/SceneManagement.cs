// Stand-in for Unity's scene manager (UnityEngine.SceneManagement). The scenes' contents are not
// written: a load changes the active scene at the end of the frame and keeps the objects.
namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name;
		public int buildIndex;
	}

	public static class SceneManager
	{
		/// <summary>The build list of scene names, set by the host; the first is active at start.</summary>
		public static string[] buildList = { "Main" };
		internal static int active;

		public static Scene GetActiveScene()
		{
			return new Scene { name = buildList[active], buildIndex = active };
		}

		public static void LoadScene(string sceneName)
		{
			LoadScene(System.Array.IndexOf(buildList, sceneName));
		}

		public static void LoadScene(int sceneBuildIndex)
		{
			if (sceneBuildIndex < 0 || sceneBuildIndex >= buildList.Length) {
				Debug.LogError("Scene " + sceneBuildIndex + " is not in the build list");
				return;
			}
			Host.pendingScene = sceneBuildIndex;
		}
	}
}

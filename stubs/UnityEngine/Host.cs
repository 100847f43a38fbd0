// Stand-in for the Unity engine's player loop: the host (the example, or a test) builds the objects
// that a scene would hold, then each Frame() runs one frame as Unity would.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Host
	{
		public const float FrameTime = 0.02f;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<Object> pendingDestroys = new List<Object>();
		internal static int pendingScene = -1;
		internal static int frame;
		internal static Vector3? clickPoint;
		internal static string clickText;

		/// <summary>A click at a screen point (pixels, y from the top) for the next frame's GUI.Button.</summary>
		public static void Click(float x, float y) { clickPoint = new Vector3(x, y, 0); }

		/// <summary>A click on the GUILayout.Button with this text in the next frame.</summary>
		public static void Click(string buttonText) { clickText = buttonText; }

		/// <summary>Runs one frame: Start, Update, coroutines, OnGUI, then Destroys and a scene load.</summary>
		public static void Frame()
		{
			frame++;
			foreach (MonoBehaviour b in Behaviours()) {
				if (!b.started) {
					b.started = true;
					Call(b, "Start");
				}
			}
			foreach (MonoBehaviour b in Behaviours()) { Call(b, "Update"); }
			foreach (Coroutine c in coroutines.ToArray()) {
				if (!c.done && c.Ready()) { c.Step(); }
			}
			foreach (MonoBehaviour b in Behaviours()) { Call(b, "OnGUI"); }
			clickPoint = null;
			clickText = null;

			foreach (Object o in pendingDestroys) {
				o.destroyed = true;
				if (o is GameObject go) {
					objects.Remove(go);
					StopCoroutines(go);
				}
			}
			pendingDestroys.Clear();
			if (pendingScene >= 0) {
				SceneManager.active = pendingScene;
				pendingScene = -1;
				foreach (MonoBehaviour b in Behaviours()) { Call(b, "OnLevelWasLoaded"); }
			}
			Time.realtimeSinceStartup += FrameTime;
		}

		public static void Frames(int count)
		{
			for (int i = 0; i < count; i++) { Frame(); }
		}

		/// <summary>Runs frames for that many seconds of Time.realtimeSinceStartup.</summary>
		public static void Seconds(float seconds)
		{
			Frames((int)System.Math.Ceiling(seconds / FrameTime));
		}

		/// <summary>Back to a new engine: no objects, PlayerPrefs, scenes, clock, Social or host settings.</summary>
		public static void Reset()
		{
			objects.Clear();
			coroutines.Clear();
			pendingDestroys.Clear();
			pendingScene = -1;
			frame = 0;
			clickPoint = null;
			clickText = null;
			Time.realtimeSinceStartup = 0;
			Screen.width = 1080;
			Screen.height = 1920;
			Input.touchCount = 0;
			Application.platform = RuntimePlatform.LinuxPlayer;
			Application.openedURL = null;
			Debug.lines.Clear();
			PlayerPrefs.values.Clear();
			Resources.assets.Clear();
			GUI.skin = null;
			SceneManager.buildList = new[] { "Main" };
			SceneManager.active = 0;
			Social.account = null;
			Social.service = Social.Service.Reachable;
			Social.scores.Clear();
			Social.achievements.Clear();
			Social.localUser = new SocialPlatforms.LocalUser();
			Everyplay.Reset();
		}

		/// <summary>The enabled behaviours of the live, active objects, as they stand now.</summary>
		private static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject go in objects.FindAll(o => o.activeSelf)) {
				foreach (Component c in go.components) {
					if (c is MonoBehaviour b && b.enabled) { list.Add(b); }
				}
			}
			return list;
		}

		/// <summary>Calls a script's magic method by name, only where the script declares it.</summary>
		internal static void Call(Component c, string method)
		{
			MethodInfo m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null);
			m?.Invoke(c, BindingFlags.DoNotWrapExceptions, null, null, null);
		}

		internal static void StopCoroutines(GameObject go)
		{
			foreach (Coroutine c in coroutines.ToArray()) {
				if (c.owner.gameObject == go) {
					c.done = true;
					coroutines.Remove(c);
				}
			}
		}
	}
}

// Stand-in for the Unity engine (UnityEngine): its value types, components and UI classes, with only
// the members that the game's scripts, the example and the tests call.
using System;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x; this.y = y; this.z = z;
		}
	}

	/// <summary>x and y are the top-left corner, as Unity's GUI counts.</summary>
	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x; this.y = y; this.width = width; this.height = height;
		}

		public bool Contains(Vector3 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}

	public enum RuntimePlatform { LinuxPlayer, OSXEditor, IPhonePlayer, Android }

	public class Camera : Behaviour { }
	public class Renderer : Behaviour { }

	public class CanvasGroup : Behaviour
	{
		public bool interactable = true;
	}

	public class CanvasRenderer : Component
	{
		private float alpha = 1;
		public void SetAlpha(float value) { alpha = value; }
		public float GetAlpha() { return alpha; }
	}

	public class Texture : Object
	{
		public int width, height;
	}

	public class GUITexture : Behaviour
	{
		public Texture texture;
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ExecuteInEditMode : Attribute { }

	public class GUIStyle
	{
		public int fontSize;
	}

	public class GUISkin : Object
	{
		public GUIStyle button = new GUIStyle(), box = new GUIStyle(), label = new GUIStyle(),
			textField = new GUIStyle(), toggle = new GUIStyle();
		public GUIStyle[] customStyles = { new GUIStyle() };
	}
}

namespace UnityEngine.UI
{
	public class Button : Behaviour { }

	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Toggle : Behaviour
	{
		public bool isOn = true;
	}
}

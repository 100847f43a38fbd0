// Stand-in for the Everyplay video recording SDK: the host records with StartRecording and
// StopRecording, which raise the SDK's events; playback only logs.
using System;

public static class Everyplay
{
	public static event Action RecordingStarted;
	public static event Action RecordingStopped;

	/// <summary>Host setting: whether this device supports Everyplay.</summary>
	public static bool supported = true;
	private static bool recording;

	public static bool IsRecording() { return recording; }
	public static bool IsSupported() { return supported; }

	public static void PlayLastRecording()
	{
		UnityEngine.Debug.Log("Everyplay: playing the last recording");
	}

	public static void StartRecording()
	{
		recording = true;
		RecordingStarted?.Invoke();
	}

	public static void StopRecording()
	{
		recording = false;
		RecordingStopped?.Invoke();
	}

	internal static void Reset()
	{
		RecordingStarted = null;
		RecordingStopped = null;
		supported = true;
		recording = false;
	}
}

// Stand-in for Unity's Social API, local in place of Game Center and Google Play Games: it signs in
// the account the host gives and keeps the reported scores and achievements.
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		void Authenticate(Action<bool> callback);
		string userName { get; }
		string id { get; }
		bool underage { get; }
	}

	internal class LocalUser : ILocalUser
	{
		public string userName { get; private set; }
		public string id { get; private set; }
		public bool underage { get { return false; } }

		public void Authenticate(Action<bool> callback)
		{
			if (Social.account == null) {
				callback(false);
				return;
			}
			userName = Social.account.Value.name;
			id = Social.account.Value.id;
			callback(true);
		}
	}
}

namespace UnityEngine.SocialPlatforms.GameCenter { }

namespace UnityEngine
{
	public static class Social
	{
		public enum Service { Reachable, Refusing, Unanswering }

		/// <summary>Host settings: the device's account (null: none) and how the service answers.</summary>
		public static (string name, string id)? account;
		public static Service service;
		/// <summary>What the service keeps: the best score per board and the progress per achievement.</summary>
		public static readonly Dictionary<string, long> scores = new Dictionary<string, long>();
		public static readonly Dictionary<string, double> achievements = new Dictionary<string, double>();

		public static ILocalUser localUser { get; internal set; } = new LocalUser();

		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			if (Answer(board, callback)) {
				scores[board] = Math.Max(score, scores.GetValueOrDefault(board));
				callback(true);
			}
		}

		public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			if (Answer(achievementID, callback)) {
				achievements[achievementID] = Math.Max(progress, achievements.GetValueOrDefault(achievementID));
				callback(true);
			}
		}

		/// <summary>True when the report is to be kept; a refusal answers false, an unanswering service never.</summary>
		private static bool Answer(string id, Action<bool> callback)
		{
			if (service == Service.Unanswering) { return false; }
			if (service == Service.Refusing || string.IsNullOrEmpty(id)) {
				callback(false);
				return false;
			}
			return true;
		}

		public static void ShowLeaderboardUI()
		{
			Debug.Log("Leaderboards:");
			foreach (var s in scores) { Debug.Log("  " + s.Key + ": " + s.Value); }
		}

		public static void ShowAchievementsUI()
		{
			Debug.Log("Achievements:");
			foreach (var a in achievements) { Debug.Log("  " + a.Key + ": " + a.Value + "%"); }
		}
	}
}

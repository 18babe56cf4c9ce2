// Stand-in for the engine's Social API (sign-in, leaderboards): sign-in succeeds as a local user; reported scores are kept and printed by the leaderboard call.
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
	public static class Social
	{
		private static readonly ILocalUser user = new LocalUser();
		private static readonly Dictionary<string, long> scores = new Dictionary<string, long>();

		public static ILocalUser localUser
		{
			get { return user; }
		}

		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			scores[board] = score;
			if (callback != null)
			{
				callback(true);
			}
		}

		public static void ShowLeaderboardUI()
		{
			if (scores.Count == 0)
			{
				Console.WriteLine("[leaderboard] no scores");
			}
			foreach (KeyValuePair<string, long> entry in scores)
			{
				Console.WriteLine("[leaderboard] " + entry.Key + ": " + entry.Value);
			}
		}

		private class LocalUser : ILocalUser
		{
			public void Authenticate(Action<bool> callback)
			{
				Console.WriteLine("[sign-in] signed in as the local user");
				callback(true);
			}
		}
	}
}

// Stand-in for the Google Play Games sign-in service: no service is reached. Signing in succeeds
// unless the environment variable PLAYGAMES_OFFLINE is set; every call prints one line.
using System;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform, ILocalUser
	{
		static readonly PlayGamesPlatform instance = new PlayGamesPlatform();
		public static bool DebugLogEnabled;

		public static PlayGamesPlatform Activate()
		{
			Social.Active = instance;
			return instance;
		}

		public ILocalUser localUser => this;

		public bool authenticated { get; private set; }

		public void Authenticate(Action<bool> callback)
		{
			bool online = Environment.GetEnvironmentVariable("PLAYGAMES_OFFLINE") == null;
			authenticated |= online;
			Console.WriteLine(online ? "Play Games: signed in" : "Play Games: sign-in failed, the service can't be reached");
			callback(online);
		}

		public void SignOut()
		{
			authenticated = false;
			Console.WriteLine("Play Games: signed out");
		}

		public void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			Console.WriteLine("Play Games: achievement " + achievementID + " progress " + progress);
			callback(true);
		}

		public void ShowLeaderboardUI() => Console.WriteLine("Play Games: leaderboard screen opens");

		public void ShowAchievementsUI() => Console.WriteLine("Play Games: achievements screen opens");
	}
}

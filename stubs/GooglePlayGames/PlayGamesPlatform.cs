// Stand-in for the Google Play Games plug-in's platform: sign-in succeeds, achievements are
// recorded in memory, saved games are files (SavedGameClient.cs).
using System;
using System.Collections.Generic;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.SavedGame;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames.BasicApi
{
	public class PlayGamesClientConfiguration
	{
		public bool savedGames;

		public class Builder
		{
			readonly PlayGamesClientConfiguration config = new PlayGamesClientConfiguration();

			public Builder EnableSavedGames()
			{
				config.savedGames = true;
				return this;
			}

			public PlayGamesClientConfiguration Build()
			{
				return config;
			}
		}
	}
}

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform
	{
		static PlayGamesPlatform instance;

		readonly PlayGamesClientConfiguration config;
		readonly User user = new User();
		readonly List<string> achievements = new List<string>();
		readonly ISavedGameClient savedGame = new SavedGameClient();

		PlayGamesPlatform(PlayGamesClientConfiguration config)
		{
			this.config = config;
		}

		// A new instance starts signed out with no achievements recorded.
		public static void InitializeInstance(PlayGamesClientConfiguration configuration)
		{
			instance = new PlayGamesPlatform(configuration);
		}

		public static PlayGamesPlatform Instance
		{
			get { return instance ?? (instance = new PlayGamesPlatform(new PlayGamesClientConfiguration())); }
		}

		public static void Activate()
		{
			Social.Active = Instance;
			Debug.Log("Play Games: active social platform");
		}

		public ILocalUser localUser { get { return user; } }

		public ISavedGameClient SavedGame { get { return config.savedGames ? savedGame : null; } }

		public void Authenticate(Action<bool> callback)
		{
			user.authenticated = true;
			Debug.Log("Play Games: signed in");
			callback(true);
		}

		/// <summary>
		/// Any progress, 0 included, puts the id in the list that ShowAchievementsUI prints as
		/// unlocked, whereas Play Games treats a report of 0 as a reveal only.
		/// </summary>
		public void ReportProgress(string achievementId, double progress, Action<bool> callback)
		{
			if (!achievements.Contains(achievementId))
			{
				achievements.Add(achievementId);
			}
			Debug.Log("Play Games: achievement " + achievementId + " " + progress + "%");
			callback(true);
		}

		public void ShowAchievementsUI()
		{
			Debug.Log("Play Games: achievements unlocked: " + (achievements.Count == 0 ? "none" : string.Join(", ", achievements)));
		}

		class User : ILocalUser
		{
			public bool authenticated { get; set; }
		}
	}
}

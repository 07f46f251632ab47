// Stand-in for the Google Play Games plugin and its sign-in and leaderboard service, not the
// plugin: the local player always signs in, and the scores a signed-in player posts are kept in
// memory.
using System;
using System.Collections.Generic;
using System.Linq;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames.BasicApi
{
    public class PlayGamesClientConfiguration
    {
        public class Builder
        {
            public PlayGamesClientConfiguration Build()
            {
                return new PlayGamesClientConfiguration();
            }
        }
    }
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
}

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform, ILocalUser
    {
        static PlayGamesPlatform instance;
        public static bool DebugLogEnabled;
        bool signedIn;

        /// <summary>
        /// The scores reported, under each leaderboard's id.
        /// </summary>
        public static readonly Dictionary<string, List<long>> scores = new Dictionary<string, List<long>>();

        /// <summary>
        /// Starts a new client, signed out, with this configuration.
        /// </summary>
        public static void InitializeInstance(PlayGamesClientConfiguration configuration)
        {
            instance = new PlayGamesPlatform();
        }

        public static PlayGamesPlatform Activate()
        {
            if (instance == null)
                InitializeInstance(null);
            Social.Active = instance;
            return instance;
        }

        public ILocalUser localUser { get { return this; } }

        public void Authenticate(Action<bool> callback)
        {
            if (DebugLogEnabled)
                Debug.Log("Play Games: signed in as the local player");
            signedIn = true;
            callback(true);
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            if (!signedIn)
            {
                callback(false);
                return;
            }
            if (!scores.ContainsKey(board))
                scores[board] = new List<long>();
            scores[board].Add(score);
            callback(true);
        }

        public void ShowLeaderboardUI()
        {
            foreach (KeyValuePair<string, List<long>> board in scores)
                Console.WriteLine("Leaderboard " + board.Key + ": " + string.Join(", ", board.Value.OrderByDescending(s => s)));
        }
    }
}

// Stand-in for Unity's Social API, not Unity: it hands sign-in and scores to the active platform;
// before another is activated, Local signs the player in and keeps no score.
using System;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        void Authenticate(Action<bool> callback);
    }

    public interface ISocialPlatform
    {
        ILocalUser localUser { get; }
        void ReportScore(long score, string board, Action<bool> callback);
        void ShowLeaderboardUI();
    }

    public class Local : ISocialPlatform, ILocalUser
    {
        public ILocalUser localUser { get { return this; } }

        public void Authenticate(Action<bool> callback)
        {
            callback(true);
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            callback(false);
        }

        public void ShowLeaderboardUI()
        {
        }
    }
}

namespace UnityEngine
{
    public static class Social
    {
        public static ISocialPlatform Active = new Local();

        public static ILocalUser localUser { get { return Active.localUser; } }

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            Active.ReportScore(score, board, callback);
        }

        public static void ShowLeaderboardUI()
        {
            Active.ShowLeaderboardUI();
        }
    }
}

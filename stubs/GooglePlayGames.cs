// Stand-in for the Google Play Games plug-in (sign-in and leaderboard service): signs in at once and prints each score it is sent.
using System;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames.BasicApi;

namespace GooglePlayGames.BasicApi
{
    public class PlayGamesClientConfiguration
    {
        public class Builder
        {
            public PlayGamesClientConfiguration Build() => new PlayGamesClientConfiguration();
        }
    }
}

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform
    {
        public static bool DebugLogEnabled;
        public static PlayGamesPlatform Instance { get; private set; }

        public static void InitializeInstance(PlayGamesClientConfiguration config) => Instance = new PlayGamesPlatform();

        public static void Activate() => Social.Active = Instance;

        public void Authenticate(Action<bool> callback) { Debug.Log("Play Games: signed in"); callback(true); }

        public void ReportScore(long score, string board, Action<bool> callback) { Debug.Log("Play Games: leaderboard " + board + " score " + score); callback(true); }
    }
}

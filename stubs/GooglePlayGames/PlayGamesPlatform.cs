// Stand-in for Google Play Games' PlayGamesPlatform: signs in the local player named by the setting
// PLAYER_NAME (default: the OS user) with an id derived from that name, keeps each board's best scores
// per player, and prints a board instead of showing its screen. No network.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform
    {
        static PlayGamesPlatform instance;
        // board id -> player name -> best score; outlives the instances, as the service's records do.
        static readonly Dictionary<string, Dictionary<string, long>> boards = new Dictionary<string, Dictionary<string, long>>();

        readonly PlayGamesLocalUser user;

        public static bool DebugLogEnabled;

        PlayGamesPlatform(PlayGamesClientConfiguration configuration) { user = new PlayGamesLocalUser(this); }

        public static PlayGamesPlatform Instance
        {
            get
            {
                if (instance == null) instance = new PlayGamesPlatform(new PlayGamesClientConfiguration.Builder().Build());
                return instance;
            }
        }

        public static void InitializeInstance(PlayGamesClientConfiguration configuration)
        {
            instance = new PlayGamesPlatform(configuration);
        }

        /// <summary>Makes this platform the one Social uses.</summary>
        public static PlayGamesPlatform Activate()
        {
            Social.Active = Instance;
            return Instance;
        }

        public ILocalUser localUser { get { return user; } }

        public void Authenticate(ILocalUser localUser, Action<bool> callback)
        {
            string name = Environment.GetEnvironmentVariable("PLAYER_NAME");
            if (string.IsNullOrEmpty(name)) name = Environment.UserName;
            byte[] hash = SHA256.HashData(Encoding.UTF8.GetBytes(name));
            user.SignIn(name, "g" + Convert.ToHexString(hash, 0, 8).ToLowerInvariant());
            Log("signed in " + user.userName + " (" + user.id + ")");
            if (callback != null) callback(true);
        }

        /// <summary>Keeps the score if it beats the player's best on that board; fails when nobody is signed in.</summary>
        public void ReportScore(long score, string board, Action<bool> callback)
        {
            bool ok = user.authenticated && !string.IsNullOrEmpty(board);
            if (ok)
            {
                if (!boards.TryGetValue(board, out Dictionary<string, long> scores))
                    boards[board] = scores = new Dictionary<string, long>();
                if (!scores.TryGetValue(user.userName, out long best) || score > best)
                    scores[user.userName] = score;
                Log("score " + score + " reported to " + board + ", best " + scores[user.userName]);
            }
            if (callback != null) callback(ok);
        }

        public void ShowLeaderboardUI()
        {
            if (boards.Count == 0) Debug.Log("Leaderboards: no scores");
            foreach (string board in boards.Keys.ToList()) ShowLeaderboardUI(board);
        }

        /// <summary>Prints the board's scores, best first.</summary>
        public void ShowLeaderboardUI(string leaderboardId)
        {
            StringBuilder text = new StringBuilder("Leaderboard " + leaderboardId + ":");
            if (boards.TryGetValue(leaderboardId, out Dictionary<string, long> scores))
            {
                int rank = 1;
                foreach (KeyValuePair<string, long> entry in scores.OrderByDescending(e => e.Value))
                    text.Append("\n  " + rank++ + ". " + entry.Key + " " + entry.Value);
            }
            else text.Append(" no scores");
            Debug.Log(text.ToString());
        }

        static void Log(string message) { if (DebugLogEnabled) Debug.Log("[Play Games] " + message); }
    }

    class PlayGamesLocalUser : ILocalUser
    {
        readonly PlayGamesPlatform platform;

        public PlayGamesLocalUser(PlayGamesPlatform platform) { this.platform = platform; }

        public string userName { get; private set; } = "";
        public string id { get; private set; } = "";
        public bool authenticated { get; private set; }

        public void Authenticate(Action<bool> callback) { platform.Authenticate(this, callback); }

        internal void SignIn(string name, string userId)
        {
            userName = name;
            id = userId;
            authenticated = true;
        }
    }
}

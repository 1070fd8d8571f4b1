// Stand-in for Google Play Games' social platform: not signed in; sign-in answers what a test says (false unless told otherwise); achievement reports made while signed in and the UIs asked for are recorded.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform, ILocalUser
    {
        public static PlayGamesPlatform Instance { get; private set; }

        /// <summary>What sign-in answers: false unless a test says otherwise.</summary>
        public bool SignInAnswer;

        /// <summary>Achievement reports that reached Play Games while signed in, by ID, with their progress.</summary>
        public readonly Dictionary<string, double> Reports = new Dictionary<string, double>();

        /// <summary>How many times each UI was shown.</summary>
        public int AchievementsUIShown;
        public int LeaderboardUIShown;

        /// <summary>Makes Play Games the active social platform; each start of the app begins signed out.</summary>
        public static PlayGamesPlatform Activate()
        {
            Instance = new PlayGamesPlatform();
            Social.Active = Instance;
            return Instance;
        }

        public ILocalUser localUser
        {
            get { return this; }
        }

        public bool authenticated { get; private set; }

        public void Authenticate(Action<bool> callback)
        {
            authenticated = SignInAnswer;
            if (callback != null)
            {
                callback(authenticated);
            }
        }

        public void SignOut()
        {
            authenticated = false;
        }

        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            if (authenticated)
            {
                Reports[achievementID] = progress;
            }
            if (callback != null)
            {
                callback(authenticated);
            }
        }

        public void ShowAchievementsUI()
        {
            AchievementsUIShown++;
        }

        public void ShowLeaderboardUI()
        {
            LeaderboardUIShown++;
        }
    }
}

// Stand-in for Unity's Social API, a sign-in service: not signed in unless a test's own call says so; achievement reports are recorded, nothing is sent.
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        bool authenticated { get; }

        void Authenticate(Action<bool> callback);
    }

    public interface ISocialPlatform
    {
        ILocalUser localUser { get; }

        void ReportProgress(string achievementID, double progress, Action<bool> callback);

        void ShowAchievementsUI();

        void ShowLeaderboardUI();
    }

    /// <summary>The platform in force until another is activated.</summary>
    public class Local : ISocialPlatform, ILocalUser
    {
        /// <summary>What the next sign-in answers: false unless a test says otherwise.</summary>
        public static bool SignInAnswer;

        /// <summary>Achievement reports made, by ID, with their progress.</summary>
        public readonly Dictionary<string, double> Reports = new Dictionary<string, double>();

        public ILocalUser localUser
        {
            get { return this; }
        }

        public bool authenticated { get; protected set; }

        public void Authenticate(Action<bool> callback)
        {
            authenticated = SignInAnswer;
            if (callback != null)
            {
                callback(authenticated);
            }
        }

        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            Reports[achievementID] = progress;
            if (callback != null)
            {
                callback(authenticated);
            }
        }

        public virtual void ShowAchievementsUI()
        {
        }

        public virtual void ShowLeaderboardUI()
        {
        }
    }
}

namespace UnityEngine
{
    public static class Social
    {
        public static ISocialPlatform Active { get; set; } = new Local();

        public static ILocalUser localUser
        {
            get { return Active.localUser; }
        }

        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            Active.ReportProgress(achievementID, progress, callback);
        }

        public static void ShowAchievementsUI()
        {
            Active.ShowAchievementsUI();
        }

        public static void ShowLeaderboardUI()
        {
            Active.ShowLeaderboardUI();
        }
    }
}

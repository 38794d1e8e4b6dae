// Stand-in for Unity's social API (UnityEngine.Social, UnityEngine.SocialPlatforms): not Unity, only the
// members the game's code calls. Social forwards to the active platform; a sign-in SDK (GooglePlayGames
// here) makes itself active. The platform active before that is the local one, where nobody can sign
// in: Authenticate reports false, and nothing is reported for a player who is not signed in.
using System;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
    public static class Social
    {
        static ISocialPlatform s_active;

        public static ISocialPlatform Active
        {
            get { if (s_active == null) s_active = new Local(); return s_active; }
            set { s_active = value; }
        }

        public static ILocalUser localUser { get { return Active.localUser; } }

        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            Active.ReportProgress(achievementID, progress, callback);
        }

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            Active.ReportScore(score, board, callback);
        }
    }
}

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
        void ReportScore(long score, string board, Action<bool> callback);
    }

    public class Local : ISocialPlatform
    {
        sealed class LocalUser : ILocalUser
        {
            public bool authenticated { get { return false; } }
            public void Authenticate(Action<bool> callback) { if (callback != null) callback(false); }
        }

        readonly ILocalUser m_localUser = new LocalUser();

        public ILocalUser localUser { get { return m_localUser; } }

        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            if (callback != null) callback(m_localUser.authenticated);
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            if (callback != null) callback(m_localUser.authenticated);
        }
    }
}

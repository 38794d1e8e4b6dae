// Stands in for the Google Play Games plugin for Unity (GooglePlayGames.PlayGamesPlatform and
// GooglePlayGames.BasicApi.PlayGamesClientConfiguration; an SDK that can't be had here): only the
// members the game's code calls. There is no Google account on this host: nobody is signed in,
// Authenticate reports false (on a later frame, on the main thread, as the plugin does), and there is
// no email or id token.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames.BasicApi
{
    // What the game asks of the sign-in (email, id token). Nobody signs in here, so nothing reads it.
    public struct PlayGamesClientConfiguration
    {
        public class Builder
        {
            public Builder RequestEmail() { return this; }
            public Builder RequestIdToken() { return this; }
            public PlayGamesClientConfiguration Build() { return new PlayGamesClientConfiguration(); }
        }
    }
}

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform
    {
        static PlayGamesPlatform s_instance;

        readonly PlayGamesLocalUser _localUser;

        PlayGamesPlatform() { _localUser = new PlayGamesLocalUser(); }

        public static PlayGamesPlatform Instance
        {
            get { if (s_instance == null) s_instance = new PlayGamesPlatform(); return s_instance; }
        }

        public static void InitializeInstance(BasicApi.PlayGamesClientConfiguration configuration)
        {
            s_instance = new PlayGamesPlatform();
        }

        // Makes Play Games the platform behind UnityEngine.Social.
        public static PlayGamesPlatform Activate()
        {
            Social.Active = Instance;
            return Instance;
        }

        public ILocalUser localUser { get { return _localUser; } }

        // The signed-in player's email; there is none while nobody is signed in.
        public string GetUserEmail()
        {
            return null;
        }

        // The signed-in player's id token; there is none while nobody is signed in.
        public string GetIdToken()
        {
            return null;
        }

        public void SignOut()
        {
            _localUser.SignOut();
        }

        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            bool ok = _localUser.authenticated;
            if (callback != null) MainThread.Later(() => callback(ok));
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            bool ok = _localUser.authenticated;
            if (callback != null) MainThread.Later(() => callback(ok));
        }
    }

    public class PlayGamesLocalUser : ILocalUser
    {
        bool _authenticated;

        internal PlayGamesLocalUser() { }

        public bool authenticated { get { return _authenticated; } }

        // No Google account can sign in on this host.
        public void Authenticate(Action<bool> callback)
        {
            if (callback != null) MainThread.Later(() => callback(_authenticated));
        }

        internal void SignOut()
        {
            _authenticated = false;
        }
    }

    // Runs the plugin's callbacks on the main thread, on a frame after the call, from an object
    // (the plugin keeps one such object in the scene).
    internal sealed class MainThread : MonoBehaviour
    {
        static MainThread s_runner;
        readonly List<KeyValuePair<int, Action>> _queue = new List<KeyValuePair<int, Action>>();

        internal static void Later(Action action)
        {
            if (s_runner == null)
            {
                var go = new GameObject("PlayGamesHelperObject");
                DontDestroyOnLoad(go);
                s_runner = go.AddComponent<MainThread>();
            }
            s_runner._queue.Add(new KeyValuePair<int, Action>(Time.frameCount, action));
        }

        void Update()
        {
            var due = _queue.FindAll(e => e.Key < Time.frameCount);
            _queue.RemoveAll(e => e.Key < Time.frameCount);
            foreach (var e in due)
            {
                try { e.Value(); }
                catch (Exception ex) { Debug.LogException(ex); }
            }
        }
    }
}

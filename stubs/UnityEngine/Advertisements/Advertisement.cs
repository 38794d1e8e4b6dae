// Stand-in for Unity Ads (UnityEngine.Advertisements, a platform SDK that can't be had here): not the
// SDK, only the members the game's code calls. No ad network is reached: once initialized, every
// placement is ready; showing an ad shows nothing and reports it watched to the end (Finished).
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult
    {
        Failed = 0,
        Skipped = 1,
        Finished = 2,
    }

    public class ShowOptions
    {
        // Called with the outcome once the ad has closed.
        public Action<ShowResult> resultCallback { get; set; }
    }

    public static class Advertisement
    {
        static string s_gameId;

        public static void Initialize(string gameId)
        {
            s_gameId = gameId;
        }

        public static bool IsReady(string placementId)
        {
            return s_gameId != null && !string.IsNullOrEmpty(placementId);
        }

        public static void Show(string placementId, ShowOptions showOptions)
        {
            var result = IsReady(placementId) ? ShowResult.Finished : ShowResult.Failed;
            if (showOptions != null && showOptions.resultCallback != null) showOptions.resultCallback(result);
        }
    }
}

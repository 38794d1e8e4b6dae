/*
 * Holds static state for the UI: the chosen login type, ad and purchase flags, a server inspection
 * time window, and per-slot ranking caches with their receive times. All members are static, so
 * every reader shares one copy.
 */
namespace UI
{
    using UnityEngine;
    using System.Collections.Generic;
    using System;

    using P;
    using TORTEVIO.Server;
    using TORTEVIO.Game;
    using T.Packet;
    using T.Data;

    using Api;


    public sealed class G
    {
        public static Game.LogInType LoginType = Game.LogInType.None;

        public static TORTEVIO.Server.AdsType FocusAdsType = TORTEVIO.Server.AdsType.None;

        public static bool Purchase = false;
        public static bool ViewAds = false;

        public static DateTime BeginServerInspect = global::C.Time.BeginTime;
        public static DateTime EndServerInspect = global::C.Time.BeginTime;

        public const int GetRankingMinuteTerm = 5;
        public static DateTime[] RankingTop100ReceiveTime = { global::C.Time.BeginTime, global::C.Time.BeginTime, global::C.Time.BeginTime, global::C.Time.BeginTime, global::C.Time.BeginTime, global::C.Time.BeginTime };
        /// <summary>
        /// new List&lt;OnlineRanking&gt;[6] creates six null slots, not six lists, so each list
        /// must be created before use. The receive-time arrays start every slot at C.Time.BeginTime
        /// and match the six slots of C.Rank.
        /// </summary>
        public static List<OnlineRanking>[] RankingTop100List = new List<OnlineRanking>[6];
        
        public static DateTime[] RankingMyRankReceiveTime = { global::C.Time.BeginTime, global::C.Time.BeginTime, global::C.Time.BeginTime, global::C.Time.BeginTime, global::C.Time.BeginTime, global::C.Time.BeginTime };
        public static List<OnlineRanking>[] RankingMyRankList = new List<OnlineRanking>[6];

        public static List<OnlineRanking> RankingList = null;
    }
}

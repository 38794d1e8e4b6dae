/*
 * Lists the request kinds used in package P, with End after the last, and declares ResCallback,
 * which receives a response as plain text.
 */
using Newtonsoft.Json;
using UnityEngine;
using TORTEVIO;

namespace P
{
    public enum Packet
    {
        VersionCheck,
        Login,
        AccountLink,
        CheckValidLoginData,
        GetRanking,
        ChangeNickName,
        SelectCountry,
        RewardAds,
        StartMiniGame,
        ContinueGame,
        MineGameResult,
        CatchGameResult,
        RunnerGameResult,
        StarGameResult,
        HouseGameResult,
        Purchase,
        GameReview,
        /// <summary>
        /// End follows seventeen request kinds counted from VersionCheck at zero, so GameReview is
        /// 16 and End is 17.
        /// </summary>
        End
    }

    public delegate void ResCallback( string resText );
}

/*
 * Holds the client's process-wide static state. Tool keeps the server address and its format
 * string, and Game keeps the selected popup and mini game plus the last result's score, ranks and
 * record flag. AppServer keeps the server's time window, open flag, connection string and accepted
 * versions, and the remaining fields track session flags, credentials and send times. Everything
 * is static and unsynchronised, so each reader sees the last value written from anywhere. The
 * game-result packets read MiniGameKey at the moment they fill their request.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TORTEVIO;
using Newtonsoft.Json;
using T.Packet;
using T.Data;
using TORTEVIO.Time;

public class G
{    
    public static void StaticInit()
    {
    }

    public sealed class Tool
    {
        public static string SendAddress = "http://localhost:900";

        /// <summary>
        /// When passed to string.Format, {0} is replaced with the host and the port stays fixed.
        /// </summary>
        public static string SendAddressFormat = "http://{0}:900";
    }

    public sealed class Game
    {
        public static TORTEVIO.Game.PopupType FocusPopupType;
    
        public static TORTEVIO.Game.MiniGame FocusGameType = TORTEVIO.Game.MiniGame.Mine;
        
        public static int ResultScore;
        public static int LocalRank;
        public static int GameRank;
        public static int TotalRank;
        public static bool IsNewRecord;
    }

    /// <summary>
    /// Every *GameResult request copies this value; it stays 0 if nothing assigns it before a
    /// result is sent.
    /// </summary>
    public static int MiniGameKey = 0;

    public static class AppServer
    {
        public static DateTime ServerStartTime = DateTime.UtcNow;
        /// <summary>
        /// Begin and end start out equal, so the inspection window is empty until both are
        /// assigned.
        /// </summary>
        public static DateTime BeginServerInspect = C.Time.BeginTime;
        public static DateTime EndServerInspect = C.Time.BeginTime;
        public static bool IsOpen = true;

        public static string SqlConnect = "Server=tcp:db.example,1433;Initial Catalog=<database>;Persist Security Info=False;User ID=<user>;Password=<password>;MultipleActiveResultSets=False;Encrypt=True;TrustServerCertificate=False;Connection Timeout=30";

        /// <summary>
        /// Twelve version strings, zero-padded to three digits so their ordinal order matches
        /// numeric order; "1.0.100" is also the default of IReq.Version and IRes.ApkVersion.
        /// </summary>
        public static List<string> AcceptVerion = new List<string>()
        {
             "1.0.000"
            ,"1.0.010"
            ,"1.0.020"
            ,"1.0.030"
            ,"1.0.040"
            ,"1.0.050"
            ,"1.0.100"
            ,"1.0.110"
            ,"1.0.120"
            ,"1.0.130"
            ,"1.0.140"
            ,"1.0.150"
        };
    }

    public static int PauseCount = 0;
    public static bool GameStart = false;
    public static bool IsLoginSuccess = false;
    public static bool IsBlockId =false;
    public static bool IsInvalidGoogleToken = false;
    public static bool IsDestoryLoadingPanel = false;
    public static DateTime LogoToForemostUISceneChangeTime = System.DateTime.Now;
    public static string UserId = string.Empty;
    public static string Token = string.Empty;
    public static string IdToken = string.Empty;
    public static int ServerSecret = 0;
    public static string EMail = string.Empty;
    public static bool IsNetworkMode = true;
    public static bool IsMatchApkVersion = false;
    public static bool IsDevMode = false;
    public static bool IsLogoWait = false;
    public static bool IsFailedToStart = false;
    public static DateTime LastSendUseMsgPacket = C.Time.BeginTime;
    public static DateTime LastSendUseHaveStoreItemPacket = C.Time.BeginTime;
    /// <summary>
    /// Worked out once from two separate clock reads when G's static fields initialise. It is the
    /// local offset at that moment, e.g. +09:00, and does not follow later time-zone changes.
    /// </summary>
    public static TimeSpan UtcDiff = System.DateTime.Now - System.DateTime.UtcNow;
}

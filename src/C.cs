/*
 * Collects the game's fixed settings as constants and static fields, grouped into nested sealed
 * classes such as BSServer, Rank, Disk, Time and Ui, so callers write C.Rank.MaxStoreRanks or
 * C.Ui.Red. Most members are const, and const values are compiled into the code that reads them,
 * so changing one means rebuilding every assembly that uses it. The static readonly members and
 * the few mutable statics are created once, the first time anything on their class is touched.
 * Other files read these values directly; PlayerData and G, for example, start their time fields
 * at C.Time.BeginTime.
 */
using UnityEngine;

using TORTEVIO.Server;
using TORTEVIO.Option;
using System;


using T.Packet;
using T.Data;
using P;

public class C
{
    /// <summary>
    /// Read from Screen once, when C's static fields are initialised, and not refreshed here; a
    /// later resolution or orientation change shows up only if some code assigns these fields
    /// again.
    /// </summary>
    public static float ScWidth = Screen.width;
    public static float ScHeight = Screen.height;

    /// <summary>
    /// A mutable static that stays GooglePlay until something assigns another PurchaseStore value.
    /// </summary>
    public static PurchaseStore PurchaseStore = PurchaseStore.GooglePlay;



    // <!----------------------------------------------------------------------->
    // <!-- Option                                                             ->
    // <!----------------------------------------------------------------------->
    public const float GcWidth = 720.0f;
    /// <summary>
    /// Together with GcWidth this gives a 720 by 1280 size, taller than wide; a 1080-pixel-wide
    /// screen is 1.5 times GcWidth.
    /// </summary>
    public const float GcHeight = 1280.0f;
    /// <summary>
    /// Frame counts as plain ints; LowFrame is two thirds of HighFrame (30 against 45).
    /// </summary>
    public const int LowFrame = 30;
    public const int HighFrame = 45;
    public const string SceneNameSuffix = "Scene";

    /// <summary>
    /// Versions are dotted strings; plain string ordering puts "1.0.100" before "1.0.9", so split
    /// on the dots and compare the numbers when versions must be ordered.
    /// </summary>
    public const string ApkVersion = "1.0.100";
    public const string TestApkVersion = "1.0.010";
    public const float MaxNotTouchTime = 30.0f;

    public const string PackageName = "com.norrono.chronicle";
    public const string AppStoreId = "YOUR_APP_STORE_ID";
    public const string DownloadURL = "market://details?id=com.norrono.chronicle";


    public const string PublisherValtaTecPackageName = "com.norrono.chronicle";


    // <!----------------------------------------------------------------------->
    // <!-- Another Game Key                                                   ->
    // <!----------------------------------------------------------------------->
    public sealed class Clicker
    {
        public const string PackageName = "com.norrono.clicker";
        public const string AppStoreId = "YOUR_APP_STORE_ID";
        public const string PublisherValtaTecPackageName = "com.norrono.clicker";
        public const string DownloadURL = "https://play.google.com/store/apps/details?id=com.norrono.clicker";
    }



    // <!----------------------------------------------------------------------->
    // <!-- Server                                                             ->
    // <!----------------------------------------------------------------------->
    public sealed class BSServer
    {
        public const string TestServerUrl = "http://game-server.example/game/";
        public const string ServerConfigKey = "ServerConfig/ValtaTecTest.json";
        /// <summary>
        /// Not const: it starts at TestServerUrl and can be reassigned at run time, so read
        /// C.BSServer.Url at the moment it is needed rather than copying it early.
        /// </summary>
        public static string Url = TestServerUrl;
    }



    // <!----------------------------------------------------------------------->
    // <!-- Common                                                             ->
    // <!----------------------------------------------------------------------->
    public sealed class Common
    {
        //! NOTE 닉네임 길이
        public const int MinNickName = 2;
        public const int MaxNickName = 24;

        //! NOTE 서버 상자. 서버에 패킷을 보낸 후 Ui를 띄우기 전 대기시간
        public const float WaitServerUITime = 1.0f;

        //! NOTE 로그아웃 후 접속 불가능시간(초)
        public const int RewardLogoutMinTime = 5;

        public const int RankingWaitTime = 5;
        //구글 계정 인증
        public const string GoogleAccessTokenUrl = "https://www.googleapis.com/oauth2/v1/tokeninfo?access_token={0}";
        /// <summary>
        /// Each URL has one {0} slot for string.Format. The v1 endpoint takes an access token, the
        /// v3 endpoint an ID token, and the Facebook URL below takes an access token. The token is
        /// inserted unescaped, so a value holding URL-reserved characters needs
        /// Uri.EscapeDataString first.
        /// </summary>
        public const string GoogleIdTokenUrl = "https://www.googleapis.com/oauth2/v3/tokeninfo?id_token={0}";
        
        //페이스북 계정인증
        public const string FaceBookAccessTokenToId = "https://graph.facebook.com/me?access_token={0}";
    }



    // <!----------------------------------------------------------------------->
    // <!-- Data코드                                                           ->
    // <!----------------------------------------------------------------------->
    public sealed class DataBase
    {
        /// <summary>
        /// Formatting with "Item" gives "DefaultDatas/Db/Item.json", a relative path with forward
        /// slashes.
        /// </summary>
        public const string DbStreamAssetPathFormat = "DefaultDatas/Db/{0}.json";
    }
    /// <summary>
    /// Each array has six entries, one per slot. G also keeps six-entry ranking arrays, so adding a
    /// seventh slot means extending all of these arrays together.
    /// </summary>
    public sealed class Rank
    {
        public readonly static int[] MaxDisplayRanks = { 100, 100, 100, 100, 100, 100 };
        /// <summary>
        /// The first slot stores up to 5000 entries and the others 1000, while MaxDisplayRanks
        /// shows 100 in every slot.
        /// </summary>
        public readonly static int[] MaxStoreRanks = { 5000, 1000, 1000, 1000, 1000, 1000 };
        public const long RankingSubTimeDiv = 100000L;
        public const long RankingSubTimeRest = 1000000000L;
    }



    // <!----------------------------------------------------------------------->
    // <!-- Disk코드                                                           ->
    // <!----------------------------------------------------------------------->
    public sealed class Disk
    {
        /// <summary>
        /// In the Editor, Application.dataPath is the project's Assets folder, so this points to a
        /// Disk folder beside Assets.
        /// </summary>
        public readonly static string EditorDiskPath = Application.dataPath + @"/../Disk/";

        public const string AwakenGuadianInfoStore = "AwakenGuadianInfoStore";
        /// <summary>
        /// Member names and their string values differ (LogInUserId holds "GPGSID" and LogInToken
        /// holds "GPGSToken"), so search by the string value when looking for where these keys are
        /// stored.
        /// </summary>
        public const string LogInUserId = "GPGSID";
        public const string Email = "Email";
        public const string LogInToken = "GPGSToken";
        public const string IdToken = "IdToken";
        public const string SelectLogin = "SelectLogin";
        public const string ImageCDNId = "ImageCDNId";
    }



    // <!----------------------------------------------------------------------->
    // <!-- Event코드                                                          ->
    // <!----------------------------------------------------------------------->
    public sealed class Events
    {
        public const int PartEventDetaultCapacity = 16;
    }



    // <!----------------------------------------------------------------------->
    // <!-- Format코드                                                         ->
    // <!----------------------------------------------------------------------->
    public sealed class Format
    {
        /// <summary>
        /// Pads two integers to two digits: 5 and 7 give "05:07", and values of 100 or more print
        /// all their digits.
        /// </summary>
        public const string SimpleTime = "{0:D2}:{1:D2}";
        /// <summary>
        /// A custom DateTime pattern with a two-digit year and a 24-hour clock; '/' and ':' become
        /// the current culture's separators unless the caller passes the invariant culture.
        /// </summary>
        public const string LocalRankTime = "yy/MM/dd HH:mm:ss";
    }



    // <!----------------------------------------------------------------------->
    // <!-- Game코드                                                           ->
    // <!----------------------------------------------------------------------->
    public sealed class Game
    {
        /// <summary>
        /// Three prefixes: index 0 adds nothing, and indexes 1 and 2 add "AP_" and "GU_"; any other
        /// index throws IndexOutOfRangeException.
        /// </summary>
        public readonly static string[] IdPrefixes = { string.Empty, "AP_", "GU_" };
        public readonly static Vector2 DropObjectHidePos = new Vector2(-500.0f, 500.0f);
        /// <summary>
        /// Fixed Vector2 positions; PenguinObjectHidePos lies further from the origin than
        /// DropObjectHidePos on both axes (700 against 500).
        /// </summary>
        public readonly static Vector2 PenguinObjectHidePos = new Vector2(-700.0f, 700.0f);

        public const int MaxRunnerStage = 10;
    }



    // <!----------------------------------------------------------------------->
    // <!-- Id코드                                                             ->
    // <!----------------------------------------------------------------------->
    public sealed class Id
    {
        public const int MainTypeStartOffset = 10000000;
        public const int SubTypeStartOffset = 100000;
        /// <summary>
        /// 100 * 1 evaluates to 100 at compile time, and MainTypeStartOffset is itself 100 times
        /// SubTypeStartOffset (10,000,000 against 100,000).
        /// </summary>
        public const int DivIdSudId = 100 * 1;
    }



    // <!----------------------------------------------------------------------->
    // <!-- Lang코드                                                           ->
    // <!----------------------------------------------------------------------->
    public sealed class Lang
    {
        public const string LanguageFileName = "Lang";
        public const string LangugeDiskKey = "Language";
        //! NOTE 지원 안되는 언어일때 초기 언어.
        public const SupportLanguge DefaultLanguge = SupportLanguge.KR;
    }



    // <!----------------------------------------------------------------------->
    // <!-- Network코드                                                           ->
    // <!----------------------------------------------------------------------->
    public sealed class Packet
    {
        /// <summary>
        /// Each slot holds a default-constructed entry. readonly fixes only the array reference, so
        /// slots can still be replaced, and an index past the end throws IndexOutOfRangeException.
        /// </summary>
        public static readonly LocalWaitTimeRange[] gLocalWaitTimeRange = { new LocalWaitTimeRange(), new LocalWaitTimeRange(), new LocalWaitTimeRange(), new LocalWaitTimeRange(), new LocalWaitTimeRange(), new LocalWaitTimeRange(), new LocalWaitTimeRange(), new LocalWaitTimeRange(), new LocalWaitTimeRange(), new LocalWaitTimeRange(), new LocalWaitTimeRange(), new LocalWaitTimeRange(), new LocalWaitTimeRange(), new LocalWaitTimeRange(), new LocalWaitTimeRange(), new LocalWaitTimeRange(), new LocalWaitTimeRange() };
        public static readonly PacketPolicy[] gPacketPolicy = { new PacketPolicy(), new PacketPolicy(), new PacketPolicy(), new PacketPolicy(), new PacketPolicy(), new PacketPolicy(), new PacketPolicy(), new PacketPolicy(), new PacketPolicy(), new PacketPolicy(), new PacketPolicy(), new PacketPolicy(), new PacketPolicy(), new PacketPolicy(), new PacketPolicy(), new PacketPolicy(), new PacketPolicy() };
    }



    // <!----------------------------------------------------------------------->
    // <!-- Sound코드                                                           ->
    // <!----------------------------------------------------------------------->
    public sealed class Sound
    {
        public const string FolderName = "Sounds";
        /// <summary>
        /// These are whole format strings with one {0} slot: formatting BGM_FileNamePrefix with 3
        /// gives "bgm_3".
        /// </summary>
        public const string BGM_FileNamePrefix = "bgm_{0}";
        public const string SFX_FileNamePrefix = "sfx_{0}";

        public const string BGMMute = "BGMMute";
        public const string SFXMute = "SFXMute";
        public const float MaxBgmVolume = 0.2f;
        public const float FadeSpeed = 0.75f;
    }



    // <!----------------------------------------------------------------------->
    // <!-- Time코드                                                           ->
    // <!----------------------------------------------------------------------->
    public sealed class Time
    {
        /// <summary>
        /// Fixed UTC instants. PlayerData and G use BeginTime as the starting value of their time
        /// fields, so a field still equal to it has kept its initial value.
        /// </summary>
        public readonly static DateTime BeginTime = new DateTime(2016, 1, 1, 1, 1, 1, DateTimeKind.Utc);
        public readonly static DateTime EndTime = new DateTime(2070, 1, 1, 1, 1, 1, DateTimeKind.Utc);
        public const int KoreaUtcTime = 9;
        public const int UtcAddTime = 15;
        /// <summary>
        /// 60 * 60 * 24 * 7 gives 604,800 seconds, computed at compile time.
        /// </summary>
        public const int OneWeekSecond = (60 * 60 * 24 * 7);
    }



    // <!----------------------------------------------------------------------->
    // <!--  Touch코드                                                          ->
    // <!----------------------------------------------------------------------->
    public sealed class Touch
    {
        public const int EndTouch = 30;
    }



    // <!----------------------------------------------------------------------->
    // <!-- Ui코드                                                             ->
    // <!----------------------------------------------------------------------->
    public sealed class Ui
    {
        /// <summary>
        /// Unity colours use components from 0 to 1: Alpha0, AlphaPer5 and Alpha1 are white at
        /// alpha 0, 0.5 and 1, and the Black set does the same with black.
        /// </summary>
        public static readonly Color Alpha0 = new Color(1, 1, 1, 0);
        public static readonly Color AlphaPer5 = new Color(1, 1, 1, 0.5f);
        public static readonly Color Alpha1 = new Color(1, 1, 1, 1);
        public static readonly Color BlackAlpha0 = new Color(0, 0, 0, 0);
        public static readonly Color BlackAlphaPer5 = new Color(0, 0, 0, 0.5f);
        public static readonly Color BlackAlpha1 = new Color(0, 0, 0, 1);

        /// <summary>
        /// Opaque greys whose channels equal 1 minus the number over 100: ShadowPer30 is 0.7 and
        /// ShadowPer60 is 0.4.
        /// </summary>
        public static readonly Color ShadowPer15 = new Color(0.85f, 0.85f, 0.85f, 1.0f);
        public static readonly Color ShadowPer30 = new Color(0.7f, 0.7f, 0.7f, 1.0f);
        public static readonly Color ShadowPer45 = new Color(0.55f, 0.55f, 0.55f, 1.0f);
        public static readonly Color ShadowPer60 = new Color(0.4f, 0.4f, 0.4f, 1.0f);

        public static readonly Color White = Color.white;
        public static readonly Color DPSGreen = Color.green;
        /// <summary>
        /// Channels are 8-bit levels divided by 255; for example, 0.8235294 is 210/255.
        /// </summary>
        public static readonly Color Red = new Color(0.8235294f, 0.34901962f, 0.20392157f);
        public static readonly Color Pink = new Color(1, 0.69803923f, 0.7411765f);
        public static readonly Color Green = new Color(0.8862745f, 0.8784314f, 0);
        public static readonly Color Yellow = new Color( 1,0.7607843f,0);
        public static readonly Color Orange = new Color(0.9647059f, 0.6156863f, 0.19215687f);
        public static readonly Color Brown = new Color(0.42745098f, 0.24313726f, 0.078431375f);
        public static readonly Color Gray = new Color(0.42745098f, 0.42745098f, 0.42352942f);
        
        /// <summary>
        /// Rich-text colour tags with RRGGBBAA hex that wrap the {0} text, so formatting "10" with
        /// YellowFormat gives "&lt;color=#FFC200FF&gt;10&lt;/color&gt;". YellowFormat's C2 (194)
        /// matches Yellow's 0.7607843, which is 194/255.
        /// </summary>
        public const string PinkFormat = "<color=#FFB3BDFF>{0}</color>";
        public const string YellowFormat = "<color=#FFC200FF>{0}</color>";
        public const string AwakeGradeFormat = "[ {0} {1} {2} ]";
        /// <summary>
        /// Formatting 3 and 10 gives "3 / 10".
        /// </summary>
        public const string BarFormat = "{0} / {1}";
        public const string SpaceFormat = "{0} {1}";
        /// <summary>
        /// {0:n0} adds group separators and no decimals: 1234567 prints as "1,234,567" under an
        /// English culture, with other separators in other cultures.
        /// </summary>
        public const string DecCommaFormat = "{0:n0}";
        public const string ColonFormat = "{0} : {1}";
        public const string BracketFormat = "[ {0} ]";
        public const string PercentFormat = "{0}%";
        public const string Hyphen = "-";
    }
}

/*
 * Defines the data records the game stores and exchanges, all built on the IBsData base class,
 * with each one passing a Kind value to its base constructor. PlayerData holds the player's
 * profile, scores and timers. Its GetChangeDatas builds a JSON object holding only the fields that
 * differ from an earlier snapshot, and SetChangeDatas writes such an object back field by field,
 * so both methods must list the same names. RankingData carries one ranking entry, LocalRanking
 * and OnlineRanking pick their Kind from a RankingType, and the list classes gather those entries.
 * Assign methods copy one record's values into another record of the same type.
 */
namespace T.Data
{
    using System;
    using Newtonsoft.Json.Linq;
    using System.Collections.Generic;

    /// <summary>
    /// Every field is public and starts at a fixed default. A new field must be added to Assign,
    /// GetChangeDatas and SetChangeDatas, or it will not be copied, diffed or loaded.
    /// </summary>
    public class PlayerData : IBsData
    {
        public string UserId = string.Empty;
        public int SecretKey = 0;
        public string AccessToken = string.Empty;
        public string Nickname = "(default)";
        public TORTEVIO.Server.UserState UserState = TORTEVIO.Server.UserState.Normal;
        public TORTEVIO.Option.Country Country = TORTEVIO.Option.Country.Global;
        public int Venus = 0;
        public int MiniGameScore1 = 0;
        public int MiniGameScore2 = 0;
        public int MiniGameScore3 = 0;
        public int MiniGameScore4 = 0;
        public int MiniGameScore5 = 0;
        public int MiniGameKey = 0;
        public int PlayCount = 0;
        public int EventCount = 0;
        /// <summary>
        /// Starts at C.Time.BeginTime, which is already past, so GetHeart returns 5 until a later
        /// time is set.
        /// </summary>
        public DateTime HeartTime = C.Time.BeginTime;
        public DateTime CreateTime = C.Time.BeginTime;
        public DateTime LoginTime = C.Time.BeginTime;
        public DateTime DayTime = C.Time.BeginTime;


        /// <summary>
        /// IBsData is a base class with a Kind constructor; the Kind passed here identifies the
        /// record as player data.
        /// </summary>
        public PlayerData() : base(Kind.Ud_PlayerData) {}

        /// <summary>
        /// Copies the base state first, then each field. The as cast gives null when rhsRaw is
        /// another IBsData type, and the first field read then throws NullReferenceException.
        /// </summary>
        override public void Assign(IBsData rhsRaw)
        {
            base.Assign(rhsRaw);
            PlayerData rhs = rhsRaw as PlayerData;

            UserId = rhs.UserId;
            SecretKey = rhs.SecretKey;
            AccessToken = rhs.AccessToken;
            Nickname = rhs.Nickname;
            UserState = rhs.UserState;
            Country = rhs.Country;
            Venus = rhs.Venus;
            MiniGameScore1 = rhs.MiniGameScore1;
            MiniGameScore2 = rhs.MiniGameScore2;
            MiniGameScore3 = rhs.MiniGameScore3;
            MiniGameScore4 = rhs.MiniGameScore4;
            MiniGameScore5 = rhs.MiniGameScore5;
            MiniGameKey = rhs.MiniGameKey;
            PlayCount = rhs.PlayCount;
            EventCount = rhs.EventCount;
            HeartTime = rhs.HeartTime;
            CreateTime = rhs.CreateTime;
            LoginTime = rhs.LoginTime;
            DayTime = rhs.DayTime;
        }
        /// <summary>
        /// Serialises every public member with JObject.FromObject, then deletes each listed field
        /// that equals its value in before. The result therefore holds the changed fields plus any
        /// member this method does not list. Example: if only Venus went from 10 to 15, Venus stays
        /// with 15 and the other listed fields are gone. The direct cast throws
        /// InvalidCastException for an argument that is not PlayerData.
        /// </summary>
        override public JObject GetChangeDatas(IBsData before)
        {
            PlayerData beforeData = (PlayerData)before;

            // Json.NET writes enums as numbers by default, which matches SetChangeDatas reading
            // UserState and Country back through an int cast.
            JObject jData = JObject.FromObject(this);

            if (UserId == beforeData.UserId)
                jData.Remove("UserId");
            if (AccessToken == beforeData.AccessToken)
                jData.Remove("AccessToken");
            if (SecretKey == beforeData.SecretKey)
                jData.Remove("SecretKey");
            if (Nickname == beforeData.Nickname)
                jData.Remove("Nickname");
            if (UserState == beforeData.UserState)
                jData.Remove("UserState");

            if (Country == beforeData.Country)
                jData.Remove("Country");
            if (Venus == beforeData.Venus)
                jData.Remove("Venus");
            if (MiniGameScore1 == beforeData.MiniGameScore1)
                jData.Remove("MiniGameScore1");
            if (MiniGameScore2 == beforeData.MiniGameScore2)
                jData.Remove("MiniGameScore2");
            if (MiniGameScore3 == beforeData.MiniGameScore3)
                jData.Remove("MiniGameScore3");
            if (MiniGameScore4 == beforeData.MiniGameScore4)
                jData.Remove("MiniGameScore4");
            if (MiniGameScore5 == beforeData.MiniGameScore5)
                jData.Remove("MiniGameScore5");
            if (MiniGameKey == beforeData.MiniGameKey)
                jData.Remove("MiniGameKey");
            if (PlayCount == beforeData.PlayCount)
                jData.Remove("PlayCount");
            if (EventCount == beforeData.EventCount)
                jData.Remove("EventCount");
            // DateTime == compares ticks only and ignores Kind, so a UTC value and a local value
            // with equal ticks count as unchanged.
            if (HeartTime == beforeData.HeartTime)
                jData.Remove("HeartTime");

            if (CreateTime == beforeData.CreateTime)
                jData.Remove("CreateTime");
            if (LoginTime == beforeData.LoginTime)
                jData.Remove("LoginTime");
            if (DayTime == beforeData.DayTime)
                jData.Remove("DayTime");

            return jData;
        }
        /// <summary>
        /// Looks up each key ignoring case and assigns only the keys that are present; an absent
        /// key leaves its field as it was. Applying GetChangeDatas' output to the earlier snapshot
        /// therefore reproduces the later values of the listed fields. A key present with a JSON
        /// null value is not skipped, because GetValue then returns a null-typed token rather than
        /// null.
        /// </summary>
        override public void SetChangeDatas(JObject changeData)
        {
            if (changeData.GetValue("UserId", StringComparison.OrdinalIgnoreCase) != null)
                UserId = (string)changeData.GetValue("UserId", StringComparison.OrdinalIgnoreCase);
            if (changeData.GetValue("SecretKey", StringComparison.OrdinalIgnoreCase) != null)
                SecretKey = (int)changeData.GetValue("SecretKey", StringComparison.OrdinalIgnoreCase);
            if (changeData.GetValue("Nickname", StringComparison.OrdinalIgnoreCase) != null)
                Nickname = (string)changeData.GetValue("Nickname", StringComparison.OrdinalIgnoreCase);
            if (changeData.GetValue("AccessToken", StringComparison.OrdinalIgnoreCase) != null)
                AccessToken = (string)changeData.GetValue("AccessToken", StringComparison.OrdinalIgnoreCase);
            // Enum fields arrive as integers and are cast through int; a number with no matching
            // member is still stored as that value.
            if (changeData.GetValue("UserState", StringComparison.OrdinalIgnoreCase) != null)
                UserState = (TORTEVIO.Server.UserState)(int)changeData.GetValue("UserState", StringComparison.OrdinalIgnoreCase);


            if (changeData.GetValue("Country", StringComparison.OrdinalIgnoreCase) != null)
                Country = (TORTEVIO.Option.Country)(int)changeData.GetValue("Country", StringComparison.OrdinalIgnoreCase);
            if (changeData.GetValue("Venus", StringComparison.OrdinalIgnoreCase) != null)
                Venus = (int)changeData.GetValue("Venus", StringComparison.OrdinalIgnoreCase);
            if (changeData.GetValue("MiniGameScore1", StringComparison.OrdinalIgnoreCase) != null)
                MiniGameScore1 = (int)changeData.GetValue("MiniGameScore1", StringComparison.OrdinalIgnoreCase);
            if (changeData.GetValue("MiniGameScore2", StringComparison.OrdinalIgnoreCase) != null)
                MiniGameScore2 = (int)changeData.GetValue("MiniGameScore2", StringComparison.OrdinalIgnoreCase);
            if (changeData.GetValue("MiniGameScore3", StringComparison.OrdinalIgnoreCase) != null)
                MiniGameScore3 = (int)changeData.GetValue("MiniGameScore3", StringComparison.OrdinalIgnoreCase);
            if (changeData.GetValue("MiniGameScore4", StringComparison.OrdinalIgnoreCase) != null)
                MiniGameScore4 = (int)changeData.GetValue("MiniGameScore4", StringComparison.OrdinalIgnoreCase);
            if (changeData.GetValue("MiniGameScore5", StringComparison.OrdinalIgnoreCase) != null)
                MiniGameScore5 = (int)changeData.GetValue("MiniGameScore5", StringComparison.OrdinalIgnoreCase);
            if (changeData.GetValue("MiniGameKey", StringComparison.OrdinalIgnoreCase) != null)
                MiniGameKey = (int)changeData.GetValue("MiniGameKey", StringComparison.OrdinalIgnoreCase);
            if (changeData.GetValue("PlayCount", StringComparison.OrdinalIgnoreCase) != null)
                PlayCount = (int)changeData.GetValue("PlayCount", StringComparison.OrdinalIgnoreCase);
            if (changeData.GetValue("EventCount", StringComparison.OrdinalIgnoreCase) != null)
                EventCount = (int)changeData.GetValue("EventCount", StringComparison.OrdinalIgnoreCase);
            if (changeData.GetValue("HeartTime", StringComparison.OrdinalIgnoreCase) != null)
                HeartTime = (DateTime)changeData.GetValue("HeartTime", StringComparison.OrdinalIgnoreCase);


            if (changeData.GetValue("CreateTime", StringComparison.OrdinalIgnoreCase) != null)
                CreateTime = (DateTime)changeData.GetValue("CreateTime", StringComparison.OrdinalIgnoreCase);
            if (changeData.GetValue("LoginTime", StringComparison.OrdinalIgnoreCase) != null)
                LoginTime = (DateTime)changeData.GetValue("LoginTime", StringComparison.OrdinalIgnoreCase);
            if (changeData.GetValue("DayTime", StringComparison.OrdinalIgnoreCase) != null)
                DayTime = (DateTime)changeData.GetValue("DayTime", StringComparison.OrdinalIgnoreCase);
        }


        /// <!-------------------------------------------------------------------->
        /// <!-- 미니게임 점수 획득                                             -->
        /// <!-------------------------------------------------------------------->
        public int GetMiniGameScore(TORTEVIO.Game.MiniGame gameType)
        {
            return GetMiniGameScore((int)gameType);
        }

        /// <summary>
        /// Indexes 1 to 5 pick the field with that number. Any other index returns 0, which looks
        /// the same as a real score of 0.
        /// </summary>
        public int GetMiniGameScore(int index)
        {
            switch (index)
            {
            case 1:     return MiniGameScore1;
            case 2:     return MiniGameScore2;
            case 3:     return MiniGameScore3;
            case 4:     return MiniGameScore4;
            case 5:     return MiniGameScore5;
            default:    return 0;
            }
        }


        /// <!-------------------------------------------------------------------->
        /// <!-- 미니게임 점수 설정                                             -->
        /// <!-------------------------------------------------------------------->
        public void SetMiniGameScore(TORTEVIO.Game.MiniGame gameType, int score)
        {
            SetMiniGameScore((int)gameType, score);
        }
        /// <summary>
        /// Indexes outside 1 to 5 fall through the switch and change nothing, without raising an
        /// error.
        /// </summary>
        public void SetMiniGameScore(int index, int score)
        {
            switch (index)
            {
            case 1: MiniGameScore1 = score; break;
            case 2: MiniGameScore2 = score; break;
            case 3: MiniGameScore3 = score; break;
            case 4: MiniGameScore4 = score; break;
            case 5: MiniGameScore5 = score; break;
            }
        }


        /// <summary>
        /// Returns 5 once HeartTime is earlier than UTC now, so HeartTime is treated as a UTC
        /// instant. Otherwise it takes diffTime.Minutes, which is only the 0 to 59 minutes part of
        /// the remaining time, not the total. It then returns 5 minus (minutes / 8 + 1), using
        /// integer division.
        /// </summary>
        public int GetHeart()
        {
            DateTime utcTime = DateTime.UtcNow;
            TimeSpan diffTime = (HeartTime - utcTime);
            bool isReady = diffTime.TotalSeconds < 0.0;

            if (isReady)
                return 5;
            else
            {
                int seconds = diffTime.Minutes;
                // With 20 minutes left, 20 / 8 = 2 and the result is 5 - 3 = 2. With 30 seconds
                // left, or exactly now, the result is 4. With 59 minutes left, 59 / 8 = 7 and the
                // result is -3. With 1 hour 5 minutes left, the minutes part is 5 and the result
                // is 4.
                int heart = (5 - ((seconds / 8) + 1));

                return heart;
            }
        }
    }








    /// <summary>
    /// Holds only fields, all starting at 0, and has no Assign override of its own.
    /// </summary>
    public sealed class MyRankingInfo : IBsData
    {
        public int MiniGameRankTotal;
        public int MiniGameRank1;
        public int MiniGameRank2;
        public int MiniGameRank3;
        public int MiniGameRank4;
        public int MiniGameRank5;

        public int MiniGameScoreTotal;
        public int MiniGameScore1;
        public int MiniGameScore2;
        public int MiniGameScore3;
        public int MiniGameScore4;
        public int MiniGameScore5;

        public MyRankingInfo() : base(Kind.Ranking_MyInfo) { }
    }



    /// <summary>
    /// Every constructor stamps RecordTime with UTC now. The int constructor gives Kind.None and
    /// the parameterless one Kind.RankingPiece_Total.
    /// </summary>
    public class RankingData : IBsData, IComparer<RankingData>
    {
        public RankingData(int score) : base(Kind.None)
        {
            Score = score;
            RecordTime = DateTime.UtcNow;
        }
        public RankingData(Kind kind) : base(kind)
        {
            RecordTime = DateTime.UtcNow;
        }
        public RankingData() : base(Kind.RankingPiece_Total)
        {
            RecordTime = DateTime.UtcNow;
        }

        /// <summary>
        /// Orders by Score ascending, so List.Sort with this comparer puts the lowest score first.
        /// Equal scores compare as 0, and List.Sort is unstable, so their relative order can
        /// change. A null argument throws NullReferenceException.
        /// </summary>
        public int Compare(RankingData x, RankingData y)
        {
            return x.Score.CompareTo(y.Score);
        }

        public TORTEVIO.Ranking.RankingType RankingType { get; set; }
        public int Rank { get; set; }
        public int Score { get; set; }
        public DateTime RecordTime { get; set; }
        public int RankingPoint()
        {
            return Score;
        }
        /// <summary>
        /// A new virtual overload taking RankingData, not an override of IBsData.Assign. It does
        /// not call the IBsData version, so only these four properties are copied. With a
        /// RankingData argument, C# picks this overload over the inherited one.
        /// </summary>
        virtual public void Assign(RankingData rhs)
        {
            RankingType = rhs.RankingType;
            Rank = rhs.Rank;
            Score = rhs.Score;
            RecordTime = rhs.RecordTime;
        }
    }



    public class LocalRanking : RankingData
    {
        /// <summary>
        /// RankingData(int) sets Kind.None first, and the switch then overwrites the inherited
        /// _kind. A RankingType not listed here, such as TotalRanking, keeps Kind.None.
        /// </summary>
        public LocalRanking(TORTEVIO.Ranking.RankingType rankingType, int score) : base(score)
        {
            switch (rankingType)
            {
            case TORTEVIO.Ranking.RankingType.Mine:   _kind = Kind.UdPiece_LocalMine; break;
            case TORTEVIO.Ranking.RankingType.Catch:  _kind = Kind.UdPiece_LocalCatch; break;
            case TORTEVIO.Ranking.RankingType.Runner: _kind = Kind.UdPiece_LocalRunner; break;
            case TORTEVIO.Ranking.RankingType.Star:   _kind = Kind.UdPiece_LocalStar; break;
            case TORTEVIO.Ranking.RankingType.House:  _kind = Kind.UdPiece_LocalHouse; break;
            }
            
            RankingType = rankingType;
        }
        public LocalRanking(Kind kind) : base(kind)
        {
        }
        /// <summary>
        /// Defaults to the Mine kind and leaves RankingType unset.
        /// </summary>
        public LocalRanking() : base(Kind.UdPiece_LocalMine)
        {
        }
    }


    /// <summary>
    /// LocalMine, LocalCatch, LocalRunner, LocalStar and LocalHouse only fix their piece Kind
    /// through the LocalRanking(Kind) constructor.
    /// </summary>
    public class LocalMine : LocalRanking
    {
        public LocalMine() : base(Kind.UdPiece_LocalMine) { }
    }
    /// <summary>
    /// Assign copies the list reference, not the entries, so afterwards both objects hold the same
    /// List and an entry added through one appears in the other. Ranks is null until assigned.
    /// </summary>
    public class LocalMineList : IBsData
    {
        public List<LocalRanking> Ranks;

        public LocalMineList() : base(Kind.Ud_LocalMine) { }
        override public void Assign(IBsData rhsRaw)
        {
            base.Assign(rhsRaw);
            LocalMineList rhs = rhsRaw as LocalMineList;

            Ranks = rhs.Ranks;
        }
    }


    public class LocalCatch : LocalRanking
    {
        public LocalCatch() : base(Kind.UdPiece_LocalCatch) { }
    }
    /// <summary>
    /// Same shared-reference Assign as LocalMineList, with Kind.Ud_LocalCatch; the Runner, Star and
    /// House lists below follow the same pattern.
    /// </summary>
    public class LocalCatchList : IBsData
    {
        public List<LocalRanking> Ranks;

        public LocalCatchList() : base(Kind.Ud_LocalCatch) { }
        override public void Assign(IBsData rhsRaw)
        {
            base.Assign(rhsRaw);
            LocalCatchList rhs = rhsRaw as LocalCatchList;

            Ranks = rhs.Ranks;
        }
    }


    public class LocalRunner : LocalRanking
    {
        public LocalRunner() : base(Kind.UdPiece_LocalRunner) { }
    }
    public class LocalRunnerList : IBsData
    {
        public List<LocalRanking> Ranks;

        public LocalRunnerList() : base(Kind.Ud_LocalRunner) { }
        override public void Assign(IBsData rhsRaw)
        {
            base.Assign(rhsRaw);
            LocalRunnerList rhs = rhsRaw as LocalRunnerList;

            Ranks = rhs.Ranks;
        }
    }


    public class LocalStar : LocalRanking
    {
        public LocalStar() : base(Kind.UdPiece_LocalStar) { }
    }
    public class LocalStarList : IBsData
    {
        public List<LocalRanking> Ranks;

        public LocalStarList() : base(Kind.Ud_LocalStar) { }
        override public void Assign(IBsData rhsRaw)
        {
            base.Assign(rhsRaw);
            LocalStarList rhs = rhsRaw as LocalStarList;

            Ranks = rhs.Ranks;
        }
    }


    public class LocalHouse : LocalRanking
    {
        public LocalHouse() : base(Kind.UdPiece_LocalHouse) { }
    }
    public class LocalHouseList : IBsData
    {
        public List<LocalRanking> Ranks;

        public LocalHouseList() : base(Kind.Ud_LocalHouse) { }
        override public void Assign(IBsData rhsRaw)
        {
            base.Assign(rhsRaw);
            LocalHouseList rhs = rhsRaw as LocalHouseList;

            Ranks = rhs.Ranks;
        }
    }




    //! NOTE 온라인. 랭킹.
    public class OnlineRanking : RankingData
    {
        /// <summary>
        /// Sets UserId, then maps the RankingType to its piece Kind; TotalRanking maps to
        /// RankingPiece_Total, and any unlisted type keeps the Kind.None set by RankingData(int).
        /// </summary>
        public OnlineRanking(string userId, TORTEVIO.Ranking.RankingType rankingType, int score) : base(score)
        {
            UserId = userId;
            switch (rankingType)
            {
            case TORTEVIO.Ranking.RankingType.Mine:  _kind = Kind.RankingPiece_Mine; break;
            case TORTEVIO.Ranking.RankingType.Catch: _kind = Kind.RankingPiece_Catch; break;
            case TORTEVIO.Ranking.RankingType.Runner: _kind = Kind.RankingPiece_Runner; break;
            case TORTEVIO.Ranking.RankingType.Star: _kind = Kind.RankingPiece_Star; break;
            case TORTEVIO.Ranking.RankingType.House: _kind = Kind.RankingPiece_House; break;
            case TORTEVIO.Ranking.RankingType.TotalRanking: _kind = Kind.RankingPiece_Total; break;
            }

            RankingType = rankingType;
        }
        public OnlineRanking(Kind kind) : base(kind)
        {
        }
        public OnlineRanking() : base(Kind.RankingPiece_Total)
        {
        }


        /// <summary>
        /// The DataAnnotations KeyAttribute marks UserId as the identifying member for any code
        /// that reads that attribute.
        /// </summary>
        [System.ComponentModel.DataAnnotations.KeyAttribute]
        public string UserId { get; set; }
        public string Nickname { get; set; }
        public TORTEVIO.Option.Country Country { get; set; }

        /// <summary>
        /// The as cast gives null for a plain RankingData, and base.Assign(null) then throws
        /// NullReferenceException. base.Assign copies Rank, RankingType, RecordTime and Score,
        /// which the lines below set again to the same values; Country, Nickname and UserId are
        /// copied only here.
        /// </summary>
        override public void Assign(RankingData irhs)
        {
            OnlineRanking rhs = irhs as OnlineRanking;
            base.Assign(rhs);

            Country = rhs.Country;
            Nickname = rhs.Nickname;
            Rank = rhs.Rank;
            RankingType = rhs.RankingType;
            RecordTime = rhs.RecordTime;
            Score = rhs.Score;
            UserId = rhs.UserId;
        }

        /// <summary>
        /// Uses the parameterless constructor, so Kind is always RankingPiece_Total whatever
        /// rankType is, and only RankingType carries the type. The initializer runs after the
        /// constructor and replaces its UTC-now RecordTime with DateTime.MaxValue.
        /// </summary>
        public static OnlineRanking CreateDefault(TORTEVIO.Ranking.RankingType rankType)
        {
            OnlineRanking defaultData = new OnlineRanking()
            {
                Country = TORTEVIO.Option.Country.USA
                ,Nickname = string.Empty
                ,Rank = 0
                ,RankingType = rankType
                ,RecordTime = DateTime.MaxValue
                ,Score = 0
                ,UserId = string.Empty
            };
            return defaultData;
        }
    }
    /// <summary>
    /// Ranks and Me are null until assigned; the parameterless constructor uses Kind.Ranking_Total.
    /// </summary>
    public class OnlineList : IBsData
    {
        public List<OnlineRanking> Ranks;
        public MyRankingInfo Me;

        public OnlineList(Kind kind) : base(kind) { }
        public OnlineList() : base(Kind.Ranking_Total) { }
    }

    /// <summary>
    /// These subclasses only fix a Kind; OnlineMiniGame5 uses RankingPiece_House.
    /// </summary>
    public class OnlineTotal : OnlineRanking
    {
        public OnlineTotal() : base(Kind.RankingPiece_Total) { }
    }

    public class OnlineMine : OnlineRanking
    {
        public OnlineMine() : base(Kind.RankingPiece_Mine) { }
    }
    public class OnlineCatch : OnlineRanking
    {
        public OnlineCatch() : base(Kind.RankingPiece_Catch) { }
    }
    public class OnlineRunner : OnlineRanking
    {
        public OnlineRunner() : base(Kind.RankingPiece_Runner) { }
    }
    public class OnlineStar : OnlineRanking
    {
        public OnlineStar() : base(Kind.RankingPiece_Star) { }
    }
    public class OnlineMiniGame5 : OnlineRanking
    {
        public OnlineMiniGame5() : base(Kind.RankingPiece_House) { }
    }
    /// <summary>
    /// OnlineMiniGame6 through OnlineMiniGame15 all pass Kind.Ranking_Star, so their instances
    /// share one Kind value.
    /// </summary>
    public class OnlineMiniGame6 : OnlineRanking
    {
        public OnlineMiniGame6() : base(Kind.Ranking_Star) { }
    }
    public class OnlineMiniGame7 : OnlineRanking
    {
        public OnlineMiniGame7() : base(Kind.Ranking_Star) { }
    }
    public class OnlineMiniGame8 : OnlineRanking
    {
        public OnlineMiniGame8() : base(Kind.Ranking_Star) { }
    }
    public class OnlineMiniGame9 : OnlineRanking
    {
        public OnlineMiniGame9() : base(Kind.Ranking_Star) { }
    }
    public class OnlineMiniGame10 : OnlineRanking
    {
        public OnlineMiniGame10() : base(Kind.Ranking_Star) { }
    }
    public class OnlineMiniGame11 : OnlineRanking
    {
        public OnlineMiniGame11() : base(Kind.Ranking_Star) { }
    }
    public class OnlineMiniGame12 : OnlineRanking
    {
        public OnlineMiniGame12() : base(Kind.Ranking_Star) { }
    }
    public class OnlineMiniGame13 : OnlineRanking
    {
        public OnlineMiniGame13() : base(Kind.Ranking_Star) { }
    }
    public class OnlineMiniGame14 : OnlineRanking
    {
        public OnlineMiniGame14() : base(Kind.Ranking_Star) { }
    }
    public class OnlineMiniGame15 : OnlineRanking
    {
        public OnlineMiniGame15() : base(Kind.Ranking_Star) { }
    }
}

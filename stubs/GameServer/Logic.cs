// Stand-in for the game's server: the answers to each packet, computed from the request and the state kept in
// memory, with the game's own classes and shared rules (Melvania.Updater, Ask.Common.CheckNickName,
// Ask.Event, Melvania.Logic's ranking hooks).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using P;
using T.Data;
using TORTEVIO.Game;
using TORTEVIO.Ranking;
using TORTEVIO.Server;

namespace GameServer
{
    public sealed class Logic
    {
        /// <summary>One heart comes back every HeartMinutes; PlayerData.GetHeart counts 5 at most.</summary>
        public const int HeartMinutes = 8, MaxHeart = 5, AroundMe = 5, Top = 100;

        sealed class User
        {
            public PlayerData Data = new PlayerData();
            public int Secret;
            public MiniGame KeyGame;
        }

        readonly Dictionary<string, User> _users = new Dictionary<string, User>();
        readonly Random _random = new Random();
        readonly string _statePath;

        public Logic(string statePath = null)
        {
            _statePath = statePath;
            if (_statePath != null && File.Exists(_statePath))
                _users = TORTEVIO.Json.F.ToObject<Dictionary<string, User>>(File.ReadAllText(_statePath));
            Melvania.Logic.GetRankTop100 = type => Ranked(type).Take(Top).ToList();
            Melvania.Logic.RankFromMe = (type, userId) =>
            {
                var list = Ranked(type);
                int me = list.FindIndex(r => r.UserId == userId);
                if (me < 0) return new List<OnlineRanking>();
                int from = Math.Max(0, me - AroundMe);
                return list.Skip(from).Take(me - from + AroundMe + 1).ToList();
            };
            Melvania.Logic.ComputeUserRank = (type, point) => 1 + _users.Values.Count(u => Score(u.Data, type) > point);
            Melvania.Logic.MakeMyRankingInfo = (userId, data) => new MyRankingInfo
            {
                MiniGameRankTotal = Melvania.Logic.ComputeUserRank(RankingType.TotalRanking, Score(data, RankingType.TotalRanking)),
                MiniGameRank1 = Melvania.Logic.ComputeUserRank(RankingType.Mine, data.MiniGameScore1),
                MiniGameRank2 = Melvania.Logic.ComputeUserRank(RankingType.Catch, data.MiniGameScore2),
                MiniGameRank3 = Melvania.Logic.ComputeUserRank(RankingType.Runner, data.MiniGameScore3),
                MiniGameRank4 = Melvania.Logic.ComputeUserRank(RankingType.Star, data.MiniGameScore4),
                MiniGameRank5 = Melvania.Logic.ComputeUserRank(RankingType.House, data.MiniGameScore5),
                MiniGameScoreTotal = Score(data, RankingType.TotalRanking),
                MiniGameScore1 = data.MiniGameScore1,
                MiniGameScore2 = data.MiniGameScore2,
                MiniGameScore3 = data.MiniGameScore3,
                MiniGameScore4 = data.MiniGameScore4,
                MiniGameScore5 = data.MiniGameScore5,
            };
        }

        /// <summary>Answers one packet: its P.Packet name and its request JSON in, the response JSON out.</summary>
        public string Handle(string packetName, string requestJson)
        {
            Packet packet;
            if (!System.Enum.TryParse(packetName, out packet) || packet == Packet.End)
                return Error(new VersionCheck.Res(), Err.InvalidReqValue);
            switch (packet)
            {
            case Packet.VersionCheck: return VersionCheck(Read<VersionCheck.Req>(requestJson));
            case Packet.Login: return Login(Read<Login.Req>(requestJson));
            }
            var reqRaw = TORTEVIO.Json.F.ToObject<JObject>(requestJson);
            User user;
            string userId = (string)reqRaw["UserId"];
            if (userId == null || !_users.TryGetValue(userId, out user) || (int)reqRaw["Token"] != user.Secret)
                return Error(new GameReview.Res(), Err.InValidUserIdOrToken);
            var before = Copy(user.Data);
            IRes res;
            switch (packet)
            {
            case Packet.AccountLink: res = AccountLink(user, Read<AccountLink.Req>(requestJson)); break;
            case Packet.GetRanking: res = GetRanking(user, Read<GetRanking.Req>(requestJson)); break;
            case Packet.ChangeNickName: res = ChangeNickName(user, Read<ChangeNickName.Req>(requestJson)); break;
            case Packet.SelectCountry:
                user.Data.Country = Read<SelectCountry.Req>(requestJson).Country;
                res = new SelectCountry.Res();
                break;
            case Packet.RewardAds: res = RewardAds(user); break;
            case Packet.StartMiniGame: res = StartMiniGame(user, Read<StartMiniGame.Req>(requestJson)); break;
            case Packet.MineGameResult:
                { var q = Read<MineGameResult.Req>(requestJson); var r = new MineGameResult.Res(); r.Result = Result(user, q.GameType, q.MiniGameKey, q.Score, out r.NewRecord, out r.GameRank, out r.TotalRank, out r.Score); res = r; }
                break;
            case Packet.CatchGameResult:
                { var q = Read<CatchGameResult.Req>(requestJson); var r = new CatchGameResult.Res(); r.Result = Result(user, q.GameType, q.MiniGameKey, q.Score, out r.NewRecord, out r.GameRank, out r.TotalRank, out r.Score); res = r; }
                break;
            case Packet.RunnerGameResult:
                { var q = Read<RunnerGameResult.Req>(requestJson); var r = new RunnerGameResult.Res(); r.Result = Result(user, q.GameType, q.MiniGameKey, q.Score, out r.NewRecord, out r.GameRank, out r.TotalRank, out r.Score); res = r; }
                break;
            case Packet.StarGameResult:
                { var q = Read<StarGameResult.Req>(requestJson); var r = new StarGameResult.Res(); r.Result = Result(user, q.GameType, q.MiniGameKey, q.Score, out r.NewRecord, out r.GameRank, out r.TotalRank, out r.Score); res = r; }
                break;
            case Packet.HouseGameResult:
                { var q = Read<HouseGameResult.Req>(requestJson); var r = new HouseGameResult.Res(); r.Result = Result(user, q.GameType, q.MiniGameKey, q.Score, out r.NewRecord, out r.GameRank, out r.TotalRank, out r.Score); res = r; }
                break;
            case Packet.Purchase:
                // No store can confirm a payment here: every purchase is answered as unpaid.
                res = new Purchase.Res { Result = Err.NotExistPayment };
                break;
            case Packet.GameReview:
                {
                    var type = Melvania.Ask.Event.EventType.리뷰;
                    int count = Melvania.Ask.Event.GetEventCount(user.Data, type);
                    Melvania.Ask.Event.SetEventCount(user.Data, type, Math.Min(9, count + 1));
                    res = new GameReview.Res();
                }
                break;
            default:
                return Error(new GameReview.Res(), Err.InvalidReqValue);
            }
            res.PlayerData = user.Data.GetChangeDatas(before);
            Save();
            return TORTEVIO.Json.F.ToJson(res);
        }

        void Save()
        {
            if (_statePath != null)
                File.WriteAllText(_statePath, TORTEVIO.Json.F.ToJson(_users));
        }

        static Ty Read<Ty>(string json) { return TORTEVIO.Json.F.ToObject<Ty>(json); }

        static string Error(IRes res, Err err)
        {
            res.Result = err;
            return TORTEVIO.Json.F.ToJson(res);
        }

        static PlayerData Copy(PlayerData data)
        {
            var copy = new PlayerData();
            copy.Assign(data);
            return copy;
        }

        string VersionCheck(VersionCheck.Req req)
        {
            var res = new VersionCheck.Res();
            if (!global::G.AppServer.AcceptVerion.Contains(req.ApkVersion))
                res.Result = Err.NotMatchAPKVersion;
            res.ApkVersion = req.ApkVersion;
            return TORTEVIO.Json.F.ToJson(res);
        }

        string Login(Login.Req req)
        {
            var res = new Login.Res();
            if (string.IsNullOrEmpty(req.UserId))
                return Error(res, Err.InValidUserIdOrToken);
            User user;
            if (!_users.TryGetValue(req.UserId, out user))
            {
                user = new User();
                user.Data.UserId = req.UserId;
                user.Data.CreateTime = DateTime.UtcNow;
                user.Data.DayTime = DateTime.UtcNow;
                if (req.UserId.StartsWith(global::C.Game.IdPrefixes[(int)CA.Guest]))
                    user.Data.UserState = UserState.Guest;
                _users[req.UserId] = user;
            }
            bool isOneDayPassed;
            Melvania.Updater.ResetAboutLogin(user.Data, out isOneDayPassed);
            Melvania.Updater.ResetAboutDaily(user.Data);
            user.Secret = _random.Next(1, int.MaxValue);
            user.Data.SecretKey = user.Secret;
            res.ServerSecret = user.Secret;
            res.ImageCDNId = string.Empty;
            res.PlayerData = JObject.FromObject(user.Data);
            if (user.Data.UserState == UserState.Block)
                res.Result = Err.UserBlockState;
            Save();
            return TORTEVIO.Json.F.ToJson(res);
        }

        IRes AccountLink(User user, AccountLink.Req req)
        {
            var res = new AccountLink.Res();
            if (string.IsNullOrEmpty(req.UserIdForAccountLink) || _users.ContainsKey(req.UserIdForAccountLink))
            {
                res.Result = Err.AlreadyLinkedAccount;
                return res;
            }
            _users.Remove(user.Data.UserId);
            user.Data.UserId = req.UserIdForAccountLink;
            user.Data.AccessToken = req.AccessToken;
            user.Data.UserState = UserState.Normal;
            _users[user.Data.UserId] = user;
            return res;
        }

        IRes ChangeNickName(User user, ChangeNickName.Req req)
        {
            var res = new ChangeNickName.Res();
            res.Result = req.NickName == null ? Err.TooShortNickName : Melvania.Ask.Common.CheckNickName(req.NickName);
            if (res.Result == Err.Success && _users.Values.Any(u => u != user && u.Data.Nickname == req.NickName))
                res.Result = Err.AlreadyUseNickName;
            if (res.Result == Err.Success)
                user.Data.Nickname = req.NickName;
            return res;
        }

        IRes RewardAds(User user)
        {
            var res = new RewardAds.Res();
            if (user.Data.GetHeart() >= MaxHeart)
                res.Result = Err.InvalidReqValue;
            else
                user.Data.HeartTime = user.Data.HeartTime.AddMinutes(-HeartMinutes);
            return res;
        }

        IRes StartMiniGame(User user, StartMiniGame.Req req)
        {
            var res = new StartMiniGame.Res();
            if (req.GameType <= MiniGame.None || req.GameType >= MiniGame.End)
            {
                res.Result = Err.InvalidReqValue;
                return res;
            }
            var now = DateTime.UtcNow;
            if (user.Data.GetHeart() > 0)
                user.Data.HeartTime = (user.Data.HeartTime < now ? now : user.Data.HeartTime).AddMinutes(HeartMinutes);
            else if (user.Data.Venus > 0)
                user.Data.Venus--;
            else
            {
                res.Result = Err.NotEnoughVenus;
                return res;
            }
            user.KeyGame = req.GameType;
            user.Data.MiniGameKey = _random.Next(1, int.MaxValue);
            user.Data.PlayCount++;
            res.MiniGamekey = user.Data.MiniGameKey;
            return res;
        }

        Err Result(User user, MiniGame game, int key, int score, out bool newRecord, out int gameRank, out int totalRank, out int resScore)
        {
            newRecord = false;
            gameRank = totalRank = resScore = -1;
            if (key == 0 || key != user.Data.MiniGameKey || game != user.KeyGame || score < 0)
                return Err.InvalidReqValue;
            user.Data.MiniGameKey = 0;
            newRecord = score > user.Data.GetMiniGameScore((int)game);
            if (newRecord)
                user.Data.SetMiniGameScore(game, score);
            resScore = score;
            gameRank = Melvania.Logic.ComputeUserRank((RankingType)game, user.Data.GetMiniGameScore((int)game));
            totalRank = Melvania.Logic.ComputeUserRank(RankingType.TotalRanking, Score(user.Data, RankingType.TotalRanking));
            return Err.Success;
        }

        IRes GetRanking(User user, GetRanking.Req req)
        {
            var res = new GetRanking.Res();
            res.OnlineRanking = new OnlineList();
            res.OnlineRanking.Ranks = req.viewType == RankingViewType.Top
                ? Melvania.Logic.GetRankTop100(req.Type)
                : Melvania.Logic.RankFromMe(req.Type, user.Data.UserId);
            res.OnlineRanking.Me = Melvania.Logic.MakeMyRankingInfo(user.Data.UserId, user.Data);
            return res;
        }

        static int Score(PlayerData data, RankingType type)
        {
            if (type == RankingType.TotalRanking)
                return data.MiniGameScore1 + data.MiniGameScore2 + data.MiniGameScore3 + data.MiniGameScore4 + data.MiniGameScore5;
            return data.GetMiniGameScore((int)type);
        }

        /// <summary>Users with a score for the type, best first, each with its 1-based rank.</summary>
        List<OnlineRanking> Ranked(RankingType type)
        {
            var list = _users.Values.Where(u => Score(u.Data, type) > 0)
                .OrderByDescending(u => Score(u.Data, type)).ThenBy(u => u.Data.UserId, StringComparer.Ordinal)
                .Select(u => new OnlineRanking(u.Data.UserId, type, Score(u.Data, type)) { Nickname = u.Data.Nickname, Country = u.Data.Country })
                .ToList();
            for (int i = 0; i < list.Count; ++i)
                list[i].Rank = Melvania.Logic.ComputeUserRank(type, list[i].Score);
            return list;
        }
    }
}

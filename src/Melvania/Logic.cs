/*
 * Holds five static delegate slots for ranking operations: updating a user's entry, computing a
 * rank from points, listing the top 100, listing ranks around a user, and building a user's own
 * ranking info. Each slot is null until assigned elsewhere, so invoking one before assignment
 * throws NullReferenceException.
 */
using System.Collections.Generic;
using T.Data;
using TORTEVIO.Ranking;

namespace Melvania
{
    public class Logic
    {
        public static UpdateUserDetailDel UpdateUserDetail;
        public static ComputeUserRankDel ComputeUserRank;
        public static MakeMyRankingInfoDel MakeMyRankingInfo;
        public static GetRankTop100Del GetRankTop100;
        public static RankFromMeDel RankFromMe;        

        public delegate void UpdateUserDetailDel(RankingType rankingType, OnlineRanking detail);
        public delegate int ComputeUserRankDel(RankingType sort, int rankPoint);
        public delegate List<OnlineRanking> GetRankTop100Del(RankingType rankingType);
        public delegate MyRankingInfo MakeMyRankingInfoDel(string userId, PlayerData playerData);
        public delegate List<OnlineRanking> RankFromMeDel(RankingType rankSort, string userId);
    }
}

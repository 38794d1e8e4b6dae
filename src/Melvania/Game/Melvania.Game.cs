/*
 * Static helpers for the game's UI: sine curves for animating values over time, localized rank
 * labels, a guest-mode check, a five-minute cache of online ranking lists held in UI.G, and the
 * purchase request that reports its server result through popups. The ranking helpers share UI.G's
 * list and receive-time arrays, indexed by the integer value of the game or ranking type. A
 * receive time equal to C.Time.BeginTime marks a slot as never received.
 */
namespace Melvania.Game
{
    using UnityEngine;
    using Newtonsoft.Json;

    using System.Collections.Generic;
    using System;

    public sealed class F
    {
        /// <summary>
        /// Over one duration the result moves from -delta at time 0 (sin(1.5π) = -1) to +delta at
        /// half the duration and back to -delta. duration must be nonzero.
        /// </summary>
        public static float Alpha(float time, float duration, float delta)
        {
            float param = (time / duration) * 2.0f;
            return Mathf.Sin((1.5f + param) * Mathf.PI) * delta;
        }

        /// <summary>
        /// Ranks 1 to 3 have their own texts. Any other rank uses 순위_4 as a format string: rank 7
        /// fills in 7, while 0 or below fills in a dash.
        /// </summary>
        public static string RankText(int rank)
        {
            string formatText = string.Empty;
            switch (rank)
            {
                case 1:
                    formatText = R.Lang.Text(T.Lang.UI.ResultGame.순위_1);
                    break;
                case 2:
                    formatText = R.Lang.Text(T.Lang.UI.ResultGame.순위_2);
                    break;
                case 3:
                    formatText = R.Lang.Text(T.Lang.UI.ResultGame.순위_3);
                    break;
                default:
                    formatText = R.Lang.Text(T.Lang.UI.ResultGame.순위_4);
                    if (rank <= 0) { return string.Format(formatText, "-"); }
                    break;
            }
            return string.Format(formatText, rank);
        }

        /// <summary>
        /// For duration d the result is 0 at times 0, d/2 and d, reaches +delta at d/4 and -delta
        /// at 3d/4.
        /// </summary>
        public static float Bounce(float time, float duration, float delta)
        {
            float param = (time / duration) * 2.0f;
            return Mathf.Sin(param * Mathf.PI) * delta;
        }

        #region - 여기부터는 jira매핑 매함수를 해당 파일에 넣는다
        /// <summary>
        /// Either check is enough: the server's user state or the stored login type.
        /// </summary>
        public static bool IsGuestMode(TORTEVIO.Server.UserState userState)
        {
            if (userState == TORTEVIO.Server.UserState.Guest) { return true; }
            if (UI.G.LoginType == Api.Game.LogInType.Guest) { return true; }
            return false;
        }
        /// <summary>/ 랭킹 수신 시간 변수들 초기화 /// </summary>
        public static void InitHasRankingList(TORTEVIO.Game.MiniGame miniGame)
        {
            // Resets slot 0 as well as this game's slot. Both then read as never received, and
            // HasRankingList reports false for them until SetRankingList runs.
            int gameType = (int)miniGame;
            UI.G.RankingTop100ReceiveTime[0] = C.Time.BeginTime;
            UI.G.RankingMyRankReceiveTime[0] = C.Time.BeginTime;

            UI.G.RankingTop100ReceiveTime[gameType] = C.Time.BeginTime;
            UI.G.RankingMyRankReceiveTime[gameType] = C.Time.BeginTime;
        }


        /// <summary>/ 5분 이내에 받은 랭킹리스트를 가지고 있는가? /// </summary>
        public static bool HasRankingList(TORTEVIO.Ranking.RankingType rType, TORTEVIO.Ranking.RankingViewType vType)
        {
            List<T.Data.OnlineRanking> list = null;
            DateTime lastTime = C.Time.BeginTime;

            int gameMode = (int)rType;
            if (vType == TORTEVIO.Ranking.RankingViewType.Top)
            {
                list = UI.G.RankingTop100List[gameMode];
                lastTime = UI.G.RankingTop100ReceiveTime[gameMode];
            }
            else
            {
                list = UI.G.RankingMyRankList[gameMode];
                lastTime = UI.G.RankingMyRankReceiveTime[gameMode];
            }
            // A list that was never set counts as missing. So does a stored list whose time
            // InitHasRankingList reset.
            if (list == null) { return false; }
            if (lastTime == C.Time.BeginTime) { return false; }

            DateTime currentTime = DateTime.UtcNow;
            // Both times are UTC, matching SetRankingList. A list received 4 min 59 s ago gives
            // true; one received exactly 5 min ago gives false.
            return (currentTime - lastTime).TotalMinutes < 5;
        }

        /// <summary>/ 서버에서 받은 랭킹리스트을 셋팅해 준다. /// </summary>
        public static void SetRankingList(TORTEVIO.Ranking.RankingType rType, TORTEVIO.Ranking.RankingViewType vType, List<T.Data.OnlineRanking> list)
        {
            int gameMode = (int)rType;
            DateTime currentTime = DateTime.UtcNow;

            if (vType == TORTEVIO.Ranking.RankingViewType.Top)
            {
                UI.G.RankingTop100List[gameMode] = list;
                UI.G.RankingTop100ReceiveTime[gameMode] = currentTime;
            }
            else
            {
                UI.G.RankingMyRankList[gameMode] = list;
                UI.G.RankingMyRankReceiveTime[gameMode] = currentTime;
            }
        }


        /// <summary>/ 서버에서 받은 랭킹리스트를  리턴 한다. /// </summary>
        public static List<T.Data.OnlineRanking> GetRankingList(TORTEVIO.Ranking.RankingType rType, TORTEVIO.Ranking.RankingViewType vType)
        {
            int gameMode = (int)rType;
            DateTime currentTime = DateTime.UtcNow;

            // Returns the cached list without checking its age. Call HasRankingList first when
            // freshness matters.
            if (vType == TORTEVIO.Ranking.RankingViewType.Top)
            {
                return UI.G.RankingTop100List[gameMode];
            }
            else
            {
                return UI.G.RankingMyRankList[gameMode];
            }
        }
        #endregion

        /// <summary>
        /// Only the 샛별 items refresh the star display; other items do nothing here.
        /// </summary>
        private static void ResultPurchase(P.Purchase.Req req, P.Purchase.Res res)
        {
            switch (req.Item)
            {
                case TORTEVIO.Storage.StoreItemType.샛별_20:
                case TORTEVIO.Storage.StoreItemType.샛별_60:
                case TORTEVIO.Storage.StoreItemType.샛별_100:
                case TORTEVIO.Storage.StoreItemType.샛별_200:
                case TORTEVIO.Storage.StoreItemType.샛별_400:
                case TORTEVIO.Storage.StoreItemType.샛별_60_6:
                case TORTEVIO.Storage.StoreItemType.샛별_100_20:
                case TORTEVIO.Storage.StoreItemType.샛별_200_60:
                case TORTEVIO.Storage.StoreItemType.샛별_400_160:
                    TORTEVIO.UI.UIVVMgr.Me.UpdateStarInfo();
                    break;
                default:
                    break;
            }            
        }

        public static void Purchase_v2(TORTEVIO.Purchase.PurchaseInfo purchaseInfo)
        {            
            P.Purchase.Req req = P.Purchase.Req.GetFromPool(
                purchaseInfo.PurchaseStore, purchaseInfo.StoreItemType, purchaseInfo.OrderId, purchaseInfo.ProductId, purchaseInfo.PurchaseToken);

            // The callback runs with the server response. A null response is handled as
            // Err.Unknown, so the user still sees an error popup.
            Server.Instance.AddPacket(req, resRaw =>
            {
                var res = (P.Purchase.Res)resRaw;
                if(res == null)
                {
                    res = new P.Purchase.Res();
                    res.Result = TORTEVIO.Server.Err.Unknown;
                }
                // Success shows the completion popup and then refreshes per-item UI. The three
                // store-validation errors share the failed popup, and any unlisted result shows
                // the unknown-error popup.
                switch (res.Result)
                {
                    case TORTEVIO.Server.Err.Success:
                        TORTEVIO.UI.UIVVMgr.Me.OpenPopupWindow(TORTEVIO.Game.PopupType.PurchaseComplete);
                        ResultPurchase(req, res);
                        break;
                    case TORTEVIO.Server.Err.InvalidStoreItem:
                    case TORTEVIO.Server.Err.NotIncluePaymentInfo:
                    case TORTEVIO.Server.Err.AlreadyUsePayInfo:
                        TORTEVIO.UI.UIVVMgr.Me.OpenPopupWindow(TORTEVIO.Game.PopupType.PurchaseFailed);
                        break;
                    case TORTEVIO.Server.Err.InvalidReqValue:
                        TORTEVIO.UI.UIVVMgr.Me.OpenPopupWindow(TORTEVIO.Game.PopupType.InvalidReqValue);
                        break;
                    default:
                        TORTEVIO.UI.UIVVMgr.Me.OpenPopupWindow(TORTEVIO.Game.PopupType.UnknownError);
                        break;
                }
                // Cleared on every outcome, including a null response.
                UI.G.Purchase = false;
            }, 3, 1000 * 4);
        }        
    }    
}

/*
 * Abstract base for the game's data blocks: each instance carries a Kind and a changed flag that
 * callers raise when the data is modified and clear after handling it. Subclasses can override
 * Assign, the change-data pair and the editor difference hook; the defaults here copy only the
 * kind, report no change data and do nothing. Piece kinds route their change flag to the matching
 * list registered in BsData.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using TORTEVIO.Json;

namespace T
{
    public abstract class IBsData
    {
        /// <summary>
        /// Kinds are grouped between _Min and _End markers; code walks a group by iterating
        /// strictly between the two, and End sizes the registry array in BsData.
        /// </summary>
        public enum Kind
        {
            None,

            Ud_Min,
            Ud_PlayerData,
            Ud_LocalMine,
            Ud_LocalCatch,
            Ud_LocalRunner,
            Ud_LocalStar,
            Ud_LocalHouse,
            Ud_End,

            UdPiece_Min,
            UdPiece_PlayerData,
            UdPiece_LocalMine,
            UdPiece_LocalCatch,
            UdPiece_LocalRunner,
            UdPiece_LocalStar,
            UdPiece_LocalHouse,
            UdPiece_End,

            Db_Min,
            Db_End,

            DbPiece_Min,
            DbPiece_End,

            Global_Min,
            Global_End,

            Ranking_Min,
            Ranking_MyInfo,
            Ranking_Total,
            Ranking_Mine,
            Ranking_Catch,
            Ranking_Runner,
            Ranking_Star,
            Ranking_House,
            Ranking_End,

            RankingPiece_Min,
            RankingPiece_MyInfo,
            RankingPiece_Total,
            RankingPiece_Mine,
            RankingPiece_Catch,
            RankingPiece_Runner,
            RankingPiece_Star,
            RankingPiece_House,
            RankingPiece_End,

            End,
        }

        protected Kind _kind;
        bool _isChanged;


        //===================================================================
        // 생성자
        //===================================================================
        public IBsData(Kind kind)
        {
            _kind = kind;
            // A new instance starts out marked unchanged.
            ResetChanged();
        }


        //===================================================================
        // 정보 획득
        //===================================================================
        public Kind GetKind()
        {
            return _kind;
        }


        //===================================================================
        // 변화 여부
        //===================================================================
        public void ResetChanged()
        {
            _isChanged = false;
        }

        public void MakeChangedTrue()
        {
            // 수령 리스트 이녀석은 자체적인 변경 수정은 딱히 없다.
            // 피스에 대한 변경은 해당 데이터를 뽑아내서 하자
            if (_kind > Kind.UdPiece_Min
                && _kind < Kind.UdPiece_End)
            {
                // A piece kind flags its owning list instead of itself: removing "Piece" from the
                // name maps UdPiece_LocalMine to Ud_LocalMine, whose registered instance is
                // fetched from BsData and marked. Each UdPiece_X therefore needs an Ud_X of the
                // same name and a filled BsData slot, and the piece's own flag stays false.
                var convertKindName = _kind.ToString();
                convertKindName = convertKindName.Replace("Piece", string.Empty);

                var originKind = (Kind)System.Enum.Parse(typeof(Kind), convertKindName);
                var list = BsData.Get(originKind);
                list.MakeChangedTrue();
            }
            else
            {
                _isChanged = true;
            }
        }

        public bool GetIsChanged()
        {
            return _isChanged;
        }

        //===================================================================
        // 기초
        //===================================================================
        public virtual void Assign(IBsData rhs)
        {
            // The base copy takes only the kind from rhs.
            _kind = rhs.GetKind();
        }

        public virtual JObject GetChangeDatas(IBsData before)
        {
            // The default reports no change data by returning null.
            return null;
        }

        public virtual void SetChangeDatas(JObject changeData)
        {

        }


        //===================================================================
        // Editor 툴
        //===================================================================
        public virtual void GetDifferenceMemberNames(IBsData checkRaw)
        {
        }
    }
}

/*
 * Scene singleton offering synchronous reads of settings: option toggles from the LocalDisk
 * singleton's saved options, and the global network-mode flag.
 */
using UnityEngine;

////////////////////////////////////////////////////////
//
// 윈도우 집중 형이 아닌 간단하고 실시간 조회
//
////////////////////////////////////////////////////////
namespace Api
{
    public class Query : MonoBehaviour
    {
        private static Query gInstance;
        public static Query Instance
        {
            get
            {
                Utl.DevCheck.AssertSingtonInstanceMustBeInitialized(gInstance);
                return gInstance;
            }
        }
        void Awake()
        {
            Utl.DevCheck.AssertSingtonInstanceMustBeNull(gInstance);
            gInstance = this;
        }

        /// <summary>
        /// Returns false when LocalDisk or its option data is not loaded, and for any option type
        /// without a case, so a false result does not distinguish off from unavailable.
        /// </summary>
        public static bool OptionValue(TORTEVIO.Option.OptionType type)
        {
            if (S.LocalDisk.Instance == null) { return false; }
            if (S.LocalDisk.Instance.OptionValue == null) { return false; }

            switch (type)
            {
                case TORTEVIO.Option.OptionType.SFX:
                    return S.LocalDisk.Instance.OptionValue.IsSfxOn;
                case TORTEVIO.Option.OptionType.BGM:
                    return S.LocalDisk.Instance.OptionValue.IsBgmOn;
                case TORTEVIO.Option.OptionType.PushMsg:
                    return S.LocalDisk.Instance.OptionValue.IsPushMsg;
                case TORTEVIO.Option.OptionType.Vibrate:
                    return S.LocalDisk.Instance.OptionValue.IsVibrate;
                // LowMode has no flag of its own. It is true only when the optimization level is
                // Low.
                case TORTEVIO.Option.OptionType.LowMode:
                    return S.LocalDisk.Instance.OptionValue.Optimization == TORTEVIO.Option.Optimization.Low;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Reads G.IsNetworkMode directly, with no instance needed.
        /// </summary>
        public static bool GetNetworkMode()
        {
            return G.IsNetworkMode;
        }
    }
}

/*
 * Holds the language and optimization settings plus four boolean toggles that all default to on.
 */
using TORTEVIO.Option;

namespace T.Ld
{
    public sealed class Option {
        public SupportLanguge SupportLanguge;
        public Optimization     Optimization;

        public bool IsBgmOn = true;
        public bool IsSfxOn = true;
        public bool IsPushMsg = true;
        public bool IsVibrate = true;
    }
}

/*
 * Declares one payload type per ResultGame extern key: keys 0 and 1 each carry a single int, and
 * the class attribute sizes the set by GroupKeys.End.
 */
using UnityEngine;
using TORTEVIO.VVAttribute.T;
using TORTEVIO;
using S;
using TORTEVIO.R.K;
using TORTEVIO.UI;
using TORTEVIO.UI.K;

namespace TORTEVIO.UI.Group.ResultGame
{
    /// <summary>
    ///  このグループの Extern コール情報の名前を定義するクラス
    /// </summary>
    ///
    [UIGroupCallToMgrInner((int)GroupKeys.End)]
    public class CallToMgrInner
    {
        [UIGroupCallToMgrInnerExternKeys(0)]
        public struct GoMainPageFromResultGame { public int Int1; }
        [UIGroupCallToMgrInnerExternKeys(1)]
        public struct OpenClickerDownLoadLink { public int Int1; }
    }
}

/*
 * Structs whose fields mirror the arguments of the two login-screen CallToMgr calls.
 */
using TORTEVIO.App;

namespace TORTEVIO.UI.Group.SelectLogin
{
    public class CallToMgrInner
    {
        public struct CloseButtonClick { public int Int1; }

        public struct LoginButtonClick { public bool IsGuest; }
    }
}

/*
 * The static constructor calls MakeDefault before first use. MakeDefault and Set both have empty
 * bodies, so calls to them have no effect.
 */
using System;

namespace TORTEVIO.UI.Group.ContinueWindow
{
    public static class ExternCall
    {
        static ExternCall()
        {
            MakeDefault();
        }

        public static void MakeDefault()
        {
        }

        public static void Set(string funcName, Delegate del )
        {
        }
    }
}

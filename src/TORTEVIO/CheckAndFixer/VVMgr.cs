/*
 * Builds an error string for a manager by testing its runtime type with `as`, where an empty
 * result means no error was found. Only GetManualFixError adds a message, and only for an IRVVMgr
 * whose ResourceBase lookup finds nothing. The code-gen and auto-fix checks return an empty string
 * for any input, and isFix is never read.
 */
using UnityEngine;
using TORTEVIO.CheckAndFixer;
using TORTEVIO.R;
using TORTEVIO.UI;
using TORTEVIO.UnityShare;

namespace TORTEVIO.CheckAndFixer
{
    public static class VVMgr
    {
        public static string GetManualFixError(IIVVMgrBehaviour mgr)
        {
            string check = string.Empty;

            var rVVMgr = mgr as IRVVMgr;
            if (rVVMgr != null)
            {
                // ResourceBase searches the manager's direct children by name, so this message
                // means no child is named "ResourceBase".
                if (rVVMgr.ResourceBase == null)
                {
                    check += "ResourceBase가 존재하지 않는다";
                }
            }

            var iuiVVMgr = mgr as IUIVVMgr;
            if (iuiVVMgr != null)
            {
            }

            return check;
        }

        public static string GetCodeGenFixError(IIVVMgrBehaviour mgr)
        {
            string check = string.Empty;


            var rVVMgr = mgr as IRVVMgr;
            if (rVVMgr != null)
            {
            }


            return check;
        }

        public static string GetAutoFixError(IIVVMgrBehaviour mgr, bool isFix)
        {
            string check = string.Empty;

            var rVVMgr = mgr as IRVVMgr;
            if (rVVMgr != null)
            {
            }

            return check;
        }
    }
}

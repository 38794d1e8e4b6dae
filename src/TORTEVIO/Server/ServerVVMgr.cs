/*
 * Defines the valid range of K.InsideError values and a manager component that keeps one optional
 * handler per error value. Enum.InsideError supplies the bounds 1 and 4 and converts between the
 * enum and its int by plain casts. ServerVVMgr sizes its handler array from that End bound.
 */
using UnityEngine;
using System;

namespace TORTEVIO.Server
{
    public class Enum
    {
        public Enum() { }

        /// <summary>
        /// Scans k from 1 to 3, so (K.InsideError)3 is valid while 0 and 4 are not.
        /// </summary>
        public static bool IsValid( K.InsideError kind )
        {
            for(int k = Enum.InsideError.Begin; k < Enum.InsideError.End; ++k)
            {
                if((int)kind == k) return true;
            }

            return false;
        }

        public sealed class InsideError
        {
            public InsideError() {}

            public static int Begin             { get { return 1; } }
            public static int End               { get { return 4; } }

            public static int EnumToIndex( K.InsideError e )
            {
                return (int)e;
            }
            public static K.InsideError GetByIndex( int index )
            {
                return (K.InsideError)index;
            }
        }
    }

    public class ServerVVMgr : TORTEVIO.UnityShare.IIVVMgrBehaviourTemplete<ServerVVMgr>
    {
        protected override void VV_Awake()              {}
        protected override void VV_MakeEditorInitState() {}
        protected override void VV_OnEventRegiste()     {}
        protected override void VV_Start()              {}
        protected override void VV_Update()             {}
        protected override void VV_Validate()           {}

        /// <summary>
        /// Has length 4 and is indexed by an error's int value, so slots 0 to 3 exist. Each slot
        /// stays null until a handler is registered.
        /// </summary>
        public Action[] DefaultInnerErrorHandles = new Action[ TORTEVIO.Server.Enum.InsideError.End ];
    }
}

/*
 * Provides static server helpers, chiefly storing a default handler per K.InsideError in the
 * handler array of the ServerVVMgr instance.
 */
using UnityEngine;
using System;
using TORTEVIO.UnityShare;
using System.IO.Compression;
using TORTEVIO.RData;

using Pacth = TORTEVIO.Packet.T;

namespace TORTEVIO.Server
{
    using TORTEVIO.Server.T;

    public sealed class Act : Act_AutoGen
    {
        public static void RegisteDefaultInnerErrorHandle(K.InsideError error, Action del)
        {
            // Writes into a 4-slot array, so (int)error must be 0 to 3 or IndexOutOfRangeException
            // is thrown. A second registration for the same error replaces the first.
            ServerVVMgr.Instance.DefaultInnerErrorHandles[(int)error] = del;
        }
        
        public static void WorkPacket<Ty> (Configure configure, Pacth.IReq req, Action<Ty> callBack) 
        where Ty : Pacth.IRes
        {

        }
    }
}

using UnityEngine;
using TORTEVIO.Package;
using System;
using TORTEVIO.Template;
using TORTEVIO.UnityShare;
using System.IO.Compression;
using TORTEVIO.RData;

using P = TORTEVIO.Server.Pacth;
using Request = TORTEVIO.Server.Pacth.Request;
using Response = TORTEVIO.Server.Pacth.Response;

namespace TORTEVIO.Server
{
    using TORTEVIO.Server.T;
    using TORTEVIO.GServer;

    public sealed class Act : Act_AutoGen
    {
        /// <summary>
        /// Replaces any handler already stored for this error. The error's int value must be below
        /// InsideError.End (4), or the array index throws.
        /// </summary>
        public static void RegisteDefaultInnerErrorHandle(K.InsideError error, Action del)
        {
            ServerVVMgr.Instance.DefaultInnerErrorHandles[(int)error] = del;
        }
        
        /// <summary>
        /// The body is empty, so the callback is never invoked.
        /// </summary>
        public static void WorkPacket<Ty> (Configure configure, P.IReq req, Action<Ty> callBack) 
        where Ty : Pacth.IRes
        {

        }
    }
}

/*
 * Base for every packet: it stores the packet type and takes a snapshot of
 * Api.Query.GetNetworkMode() at construction, which IsSendToServer returns unless a subclass
 * overrides it.
 */
using System;
using Newtonsoft.Json.Linq;

namespace P
{
    public abstract class IPacket
    {
        public Packet Type;

        protected bool _networkMode;

        public IReq IReqData;
        public IRes IResData;

        public IPacket(Packet type)
        {
            Type = type;

            _networkMode = Api.Query.GetNetworkMode();
        }

        public virtual bool IsSendToServer()
        {
            return _networkMode;
        }
    }
}

/*
 * Base for all requests: it fixes the Packet kind at construction, carries UserId, Token,
 * PacketOrder and a Version defaulting to "1.0.100", and makes each subclass parse its own reply.
 */
using Newtonsoft.Json.Linq;
using UnityEngine;

namespace P
{
    public abstract class IReq
    {
        public Packet Packet;

        public string UserId;
        
        public int Token;

        public int PacketOrder;

        public string Version = "1.0.100";

        public IReq(Packet packet)
        {
            Packet = packet;
        }
        
        public abstract IRes ParseRes(string text);
    }
}

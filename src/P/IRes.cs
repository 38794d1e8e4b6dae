/*
 * Base for all responses. The constructor marks Result as Err.Success, records the packet kind and
 * player data, and clears CompleteCultivate, so a Res counts as successful until something
 * overwrites Result.
 */
using Newtonsoft.Json.Linq;
using UnityEngine;
using TORTEVIO.Server;

namespace P
{
    public abstract class IRes
    {
        public Packet Packet;

        public Err Result;

        public string Reason;

        public JObject PlayerData;

        public string ApkVersion = "1.0.100";

        public bool CompleteCultivate;
        
        public int ServerSecret;

        public IRes(Packet packet, JObject playerData)
        {
            Result = Err.Success;
            Packet = packet;
            PlayerData = playerData;
            CompleteCultivate = false;
        }
    }
}

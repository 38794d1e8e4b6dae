/*
 * Wraps a byte array in Bytes, which starts null.
 */
using Newtonsoft.Json.Linq;
using UnityEngine;

namespace T.Packet
{
    public class PacketText
    {
        public byte[] Bytes;
    }
}

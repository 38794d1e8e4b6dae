/*
 * Holds two static arrays, Datas and TypeText, shared through the static class D. Both stay null
 * until some code assigns them.
 */
using TORTEVIO.Client.K;
using TORTEVIO.Event.K;
using TORTEVIO.Generation;
using TORTEVIO.Game.K;
using TORTEVIO.IO.K;
using TORTEVIO.Network.K;
using TORTEVIO.Option;
using TORTEVIO.Packet.K;
using TORTEVIO.ResourceData.K;
using TORTEVIO.ResourceData.T;
using TORTEVIO.Scene.K;
using UnityEngine;
using TORTEVIO.UI;

namespace TORTEVIO.ResourceData
{
    // ResouceData Support Class
    public static class D
    {
        public static IDatas[] Datas;
        public static string[] TypeText;
    }
}

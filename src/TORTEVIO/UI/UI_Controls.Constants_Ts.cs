/*
 * Declares ShowGroupInfo, a struct with a single Group.IUIGroup field. A default instance holds
 * null in that field.
 */
using TORTEVIO;
using UnityEngine;
using UnityEngine.Events;
using TORTEVIO.Event.K;
using TORTEVIO.Option;
using TORTEVIO.Scene.K;
using TORTEVIO.Game.K;
using Newtonsoft.Json;
using TORTEVIO.Guardian.K;
using TORTEVIO.SQL;
using TORTEVIO.Storage;

namespace TORTEVIO.UI
{
    public struct ShowGroupInfo
    {
        public Group.IUIGroup Group;
    }
}

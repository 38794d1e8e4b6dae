/*
 * Holds shared constants: a 720 by 1280 reference resolution, a tag for scroll items, and the
 * names and asset paths of the resource and UI scenes.
 */
using Newtonsoft.Json;
using UnityEngine.UI;
using TORTEVIO.Client.K;
using TORTEVIO.Event.K;
using TORTEVIO.Game.K;
using TORTEVIO.Guardian.K;
using TORTEVIO.Share.K;
using TORTEVIO.Sprite.K;
using TORTEVIO.UI;
using TORTEVIO.UI.Controls;

namespace TORTEVIO
{
    public static class C
    {
        /// <summary>
        /// 720 by 1280 is a 9:16 portrait shape, because 720 / 1280 = 0.5625.
        /// </summary>
        public const int ResolutionWidth = 720;
        public const int Resolutionheight = 1280;
        public const string ScrollItemTag = "ScrollItem";

        public static class Scene
        {
            public const string ResourceName = "Scene_Resources";
            public const string UIName = "Scene_UI";
        }
        /// <summary>
        /// Each scene path ends in the matching name from Scene plus .unity, for example
        /// Scene_UI.unity, so renaming a scene means changing both places.
        /// </summary>
        public static class Paths
        {
            public const string ResourceScenePath = "Assets/MainAssets/Scenes/Scene_Resources.unity";
            public const string UIScenePath = "Assets/MainAssets/Scenes/Scene_UI.unity";
            public const string UIGroupAutoGenFolder = "MoveAssets/UI/Group/";
        }
    }
}

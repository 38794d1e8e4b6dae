/*
 * Maps MainScene values to scene names and asset paths under Assets/MainAssets/Scenes; only
 * Resources and UI are mapped.
 */
using System;
using TORTEVIO.UnityShare;

namespace TORTEVIO.Scene
{
    public static class F
    {
        public static string MainSceneName(TORTEVIO.Scene.K.MainScene scene)
        {
            switch (scene)
            {
                case TORTEVIO.Scene.K.MainScene.Resources: return "Scene_Resources";
                case TORTEVIO.Scene.K.MainScene.UI: return "Scene_UI";
            }

            // Reached for every value not listed above, so callers get an empty string rather than
            // an exception.
            return string.Empty;
        }
        public static string MainScenePath(TORTEVIO.Scene.K.MainScene scene)
        {
            switch (scene)
            {
                case TORTEVIO.Scene.K.MainScene.Resources: return "Assets/MainAssets/Scenes/Scene_Resources.unity";
                case TORTEVIO.Scene.K.MainScene.UI: return "Assets/MainAssets/Scenes/Scene_UI.unity";
            }

            return string.Empty;
        }
    }

    public class Enum
    {
        public Enum()
        {
        }
    }
}

/*
 * Holds the current main scene and its state. Both setters are private, so changes go through
 * SetMainScene and SetMainSceneState, which only store the value.
 */
using TORTEVIO.T;
using TORTEVIO.Scene.K;
using TORTEVIO.UnityShare;

namespace TORTEVIO.Scene.T
{
    public class GlobalData
    {
        public GlobalData()
        {
        }

        public void SetMainScene(MainScene rhs)
        {
            MainScene = rhs;
        }

        public void SetMainSceneState(MainSceneState rhs)
        {
            MainSceneState = rhs;
        }

        public MainScene MainScene { get; private set; }                          // 메인 씬
        public MainSceneState MainSceneState { get; private set; }                // 메인 씬의 상태
    }
}

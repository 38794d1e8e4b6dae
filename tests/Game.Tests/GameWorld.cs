using UnityEngine;

namespace Game.Tests
{
    // For tests that step the engine stand-in or touch the game's process-wide state; they share
    // the "World" collection, so they run one at a time.
    public static class GameWorld
    {
        // A fresh world: the game's singletons of an earlier test are destroyed first, so their
        // static Instance fields read null (as after a restart) and are made again.
        public static void Fresh()
        {
            foreach (var root in Host.AllRootObjects())
                Object.DestroyImmediate(root);
            Host.Reset();
        }

        // The boot's event singletons, in its order: Api.Events (queue) and S.EventManager (delivery in
        // Update), then GameManager (flip at the end of the frame) a frame later.
        public static GameObject EventSingletons()
        {
            var singletons = new GameObject("SingletonGameObject");
            singletons.AddComponent<Api.Events>();
            singletons.AddComponent<S.EventManager>();
            Host.Step();
            singletons.AddComponent<GameManager>();
            return singletons;
        }
    }
}

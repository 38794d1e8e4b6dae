/*
 * Static lookups over the scenes Unity currently has loaded. FindGameObjectByNameAtLoadedScenes
 * walks scenes in SceneManager index order and delegates to FindGameObjectByName, which checks
 * only root objects. GetComponentsAtLoadedScene also skips unloaded scenes and concatenates what
 * GetComponentsInChildren finds under each root. Nothing is cached, so every call rescans.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace TORTEVIO.Unity.Hierarchy
{
    public static class F
    {
        /// <summary>
        /// Returns the first match, so a same-named root in a lower-indexed scene wins; returns
        /// null if no loaded scene has one.
        /// </summary>
        public static GameObject FindGameObjectByNameAtLoadedScenes(string name)
        {
            int cnt = SceneManager.sceneCount;

            for (int i = 0; i < cnt; ++i)
            {
                UnityEngine.SceneManagement.Scene scene = SceneManager.GetSceneAt(i);
                GameObject go = FindGameObjectByName(scene, name);

                if (go != null)
                { return go; }
            }

            return null;
        }
        /// <summary>
        /// Compares only root objects by exact string equality, so a nested object with that name
        /// is not found, and an unloaded scene yields null.
        /// </summary>
        public static GameObject FindGameObjectByName(UnityEngine.SceneManagement.Scene scene, string name)
        {
            if (!scene.isLoaded)
            {
                return null;
            }

            GameObject[] gos = scene.GetRootGameObjects();
            foreach (GameObject go in gos)
            {
                if (go.name == name)
                { return go; }
            }
            return null;
        }

        public static List<T> GetComponentsAtLoadedScene<T>() where T : MonoBehaviour
        {
            List<T> ret = new List<T>();

            int cnt = SceneManager.sceneCount;

            for (int i = 0; i < cnt; ++i)
            {
                UnityEngine.SceneManagement.Scene scene = SceneManager.GetSceneAt(i);

                if (!scene.isLoaded)
                { continue; }

                ret.AddRange(GetComponentsInChildren<T>(scene));
            }

            return ret;
        }

        /// <summary>
        /// Unity's default GetComponentsInChildren includes each root's own components and skips
        /// inactive objects; results follow root order. This method does not check isLoaded itself.
        /// </summary>
        public static List<T> GetComponentsInChildren<T>(UnityEngine.SceneManagement.Scene scene) where T : MonoBehaviour
        {
            List<T> ret = new List<T>();
            GameObject[] gos = scene.GetRootGameObjects();
            foreach (GameObject go in gos)
            {
                ret.AddRange(go.GetComponentsInChildren<T>());
            }
            return ret;
        }
    }
}

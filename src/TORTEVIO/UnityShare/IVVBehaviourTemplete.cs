using UnityEngine;


#if UNITY_EDITOR
using UnityEditor;
#endif

namespace TORTEVIO.UnityShare
{
    public abstract class IVVBehaviourTemplete<T> : IVVBehaviour where T : IVVBehaviour
    {
        public static T _instatnce = null;
        public static T Instance
        {
            get
            {
                MgrStaticInit();

                return _instatnce;
            }
            set { _instatnce = value; }
        }
        public static T MakeSingleton()
        {
            if (SingletonRoot == null)
            {
                SingletonRoot = new GameObject();
                SingletonRoot.name = "SingletonRoot";
            }
            string objnameString = typeof(T).Name;
            GameObject go = GameObject.Find(objnameString);
            if (go != null)
            {
                T tempP = go.GetComponent<T>();
                if (tempP == null)
                {
                    tempP = go.AddComponent<T>();
                }
                if (go.transform.parent == null || go.transform.parent.name != "SingletonRoot")
                {
                    tempP.transform.parent = SingletonRoot.transform;
                }
                return tempP;
            }
            GameObject obj = new GameObject();
            obj.name = typeof(T).Name;
            obj.transform.parent = SingletonRoot.transform;
            T ss = obj.AddComponent<T>();
            return ss;
        }
        public static IVVBehaviour MgrStaticInit()
        {
            if (_instatnce != null)
            {
                return _instatnce;
            }

            _instatnce = MakeSingleton();
            return _instatnce;
        }
        protected void AwakeInit()
        {
            if (_instatnce)
            {
                DestroyImmediate(gameObject);
            }
            else
            {
                DontDestroyOnLoad(gameObject);
                _instatnce = this as T;
                MgrStaticInit();
            }
        }
    }
}

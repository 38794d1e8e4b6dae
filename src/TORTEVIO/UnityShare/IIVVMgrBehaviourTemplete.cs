using UnityEngine;
using System;
using TORTEVIO.App;

#if UNITY_EDITOR
using UnityEditor;
#endif

namespace TORTEVIO.UnityShare
{
    public abstract class IIVVMgrBehaviourTemplete<T> : IIVVMgrBehaviour where T : IIVVMgrBehaviour
    {
        #region Method - Abs
        protected abstract void VV_Awake();
        protected abstract void VV_Start();
        protected abstract void VV_Update();
        protected abstract void VV_Validate();        
        #endregion
        public static T _instatnce = null;
        public static T Instance
        {
            get
            {
                if (_instatnce == null && SIAct.IsSIMgrType(typeof(T)))
                {                    
                    MgrStaticInit(SIAct.SIMgrTypeToMgrType(typeof(T)));
                }
                else
                {
                    MgrStaticInit();
                }
                return _instatnce;
            }
            set { _instatnce = value; }
        }
        public static bool IsInit
        {
            get
            {
                return _instatnce != null;
            }
        }
        public virtual Type GetMyType() { return typeof(T); }

        #region Method - Static
        public static T MakeSingleton(Type myType = null)
        {
            if (myType == null)
            {
                myType = typeof(T);
            }
            string objnameString = myType.Name;
            GameObject go = GameObject.Find(objnameString);
            if (go != null)
            {
                var tempP = go.GetComponent(myType);
                if (tempP == null)
                {
                    tempP = go.AddComponent(myType);
                }                              
                return tempP as T;
            }
            GameObject obj = new GameObject();
            obj.name = myType.Name;
            T ss = obj.AddComponent(myType) as T;
            return ss;
        }
        public static IVVBehaviour MgrStaticInit(Type myType = null)
        {
            if (_instatnce != null)
            {
                return _instatnce;
            }

            _instatnce = MakeSingleton(myType);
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
                MgrStaticInit();
            }
        }


        #endregion        
        #region Method - Unity
        void Awake()
        {
            using (var scope = new Client.T.Scope(Client.K.ScopeKind.Unity_Awake, gameObject.name))
            {
                VV_Awake();
            }
        }

        void Start()
        {
            using (var scope = new Client.T.Scope(Client.K.ScopeKind.Unity_Start, gameObject.name))
            {
                VV_Start();
            }
        }

        void Update()
        {
            VV_Update();
        }


        void OnValidate()
        {
            using (var scope = new Client.T.Scope(Client.K.ScopeKind.Unity_Validate, gameObject.name))
            {
                VV_Validate();
            }
        }
        #endregion
    }
}

/*
 * Abstract base for a manager that locates a child GameObject named "ResourceBase" and caches it.
 * It also finds the single IRVVMgr in the loaded scenes and stores it in a static field. GetMgr
 * returns null until the UI main scene is loaded. After that it caches whatever the subclass's
 * GetInstance returns, but only when exactly one IRVVMgr exists. VV_MakeEditorInitState clears the
 * ResourceBase cache so the next read searches again.
 */
using UnityEngine;
using TORTEVIO.App;
using TORTEVIO.Unity.Hierarchy;
using TORTEVIO.UnityShare;

namespace TORTEVIO.R
{
    public abstract class IRVVMgr : IIVVMgrBehaviourTemplete<IRVVMgr>
    {
        /// <summary>
        /// Cache for ResourceBase. Null means the next read searches the children again.
        /// </summary>
        GameObject _resourceBase = null;

        /// <summary>
        /// Shared by every subclass. GetMgr fills it, and it stays null while lookups fail, so
        /// later calls retry.
        /// </summary>
        public static IRVVMgr s_vvMgr = null;
        protected abstract IRVVMgr GetInstance();

        public GameObject ResourceBase
        {
            get
            {

                // Unity's overloaded == treats a destroyed object as null, so a destroyed cached
                // child is looked up again.
                if (_resourceBase == null)
                {
                    // Only direct children are scanned and the first one named "ResourceBase"
                    // wins. If none matches, the property returns null and searches again on every
                    // read.
                    var count = this.transform.childCount;

                    for (int i = 0; i < count; ++i)
                    {
                        var child = this.transform.GetChild(i);
                        if (child.name == "ResourceBase")
                        {
                            _resourceBase = child.gameObject;
                            break;
                        }
                    }
                }

                return _resourceBase;
            }
        }

        #region editor initialize functions

        protected override void VV_MakeEditorInitState()
        {
            _resourceBase = null;
        }

        #endregion

        protected override void VV_Awake()
        {
        }

        protected override void VV_OnEventRegiste()
        {
        }

        protected override void VV_Start()
        {

        }


        protected override void VV_Update()
        {

        }


        protected override void VV_Validate()
        {
        }

        public static IRVVMgr GetMgr()
        {
            

            if (s_vvMgr == null)
            {
                if (App.Act.FindScene(Scene.K.MainScene.UI).isLoaded == false)
                {
                    return null;
                }

                var mgrs = Unity.Hierarchy.F.GetComponentsAtLoadedScene<IRVVMgr>();
                // Zero or several managers log an error instead, and the cache stays null. For
                // example, two managers give the log "2" and the method returns null.
                if (mgrs.Count == 1)
                {
                    s_vvMgr = mgrs[0].GetInstance();
                }
                else
                {
                    Debug.LogErrorFormat("현재 씬에서 RVVMgr 개수가 {0}개 이다", mgrs.Count);
                }
            }


            return s_vvMgr;
        }


        private static void EnsureLoadMgr()
        {
        }

        public static IRVVMgr GetInstanceIfValid()
        {
            // While not initialised, the editor platform returns null right away. Other platforms
            // call EnsureLoadMgr, whose body is empty, and then return Instance.
            if (IsInit == false)
            {
                if( App.Act.Plaform == App.K.Plaform.Editor)
                {
                    return null;
                }
                else
                {
                    EnsureLoadMgr();
                }


            }

            return Instance;
        }

        static object GetFieldValue(object src, string propName)
        {
            // GetField with no binding flags sees only public fields. An unknown name returns null
            // instead of throwing.
            System.Reflection.FieldInfo v = src.GetType().GetField(propName);

            if (v == null)
            {
                return null;
            }

            return v.GetValue(src);
        }
    }
}

/*
 * Supplies the app-specific answers for the SIAct base: which assembly each assembly kind lives
 * in, which interface types count as SI managers and their concrete classes, and which Act
 * implementation to create for a requested type. It also loads main scenes additively by name, and
 * returns constant values for the publisher, platform, used service and playing state.
 */
namespace TORTEVIO.App
{
    using VVApp = TORTEVIO.App.K;
    using System.Reflection;
    using System;
    using TORTEVIO.UnityShare;
    using UnityEngine;
    using TORTEVIO.UI;

    public class Act : SIAct
    {
        public Act()
            : base()
        {

        }

        /// <summary>
        /// Loads the scene only when it is not already loaded. The name is Scene_ plus the enum
        /// member's name, so a member X maps to Scene_X, and a scene that is missing and one not
        /// yet loaded both read isLoaded false.
        /// </summary>
        public static void AppendScene(TORTEVIO.Scene.K.MainScene sceneKind)
        {
            var scene = FindScene(sceneKind);
            if (scene.isLoaded)
                return;

            // Additive mode keeps the scenes that are already open.
            UnityEngine.SceneManagement.SceneManager.LoadScene("Scene_" + sceneKind.ToString(), UnityEngine.SceneManagement.LoadSceneMode.Additive);
        }

        public static UnityEngine.SceneManagement.Scene FindScene(TORTEVIO.Scene.K.MainScene sceneKind)
        {
            return UnityEngine.SceneManagement.SceneManager.GetSceneByName("Scene_" + sceneKind.ToString());
        }

        /// <summary>
        /// Each assembly is located through a marker type declared in it; the remaining kinds, and
        /// any value outside the switch, return null.
        /// </summary>
        protected override System.Reflection.Assembly FindAssemblyInner(VVApp.Assembly assembly)
        {
            switch (assembly)
            {
                case VVApp.Assembly.Share:
                    return System.Reflection.Assembly.GetAssembly(typeof(TORTEVIO.SpecialPurpuse.Share)); 
                case VVApp.Assembly.UnityEditorShare:
                    return System.Reflection.Assembly.GetAssembly(typeof(TORTEVIO.SpecialPurpuse.UnityEditorShare));
                case VVApp.Assembly.UnityShare:
                    return System.Reflection.Assembly.GetAssembly(typeof(TORTEVIO.SpecialPurpuse.UnityShare));
                case VVApp.Assembly.ServerShare:
                    return null;
                case VVApp.Assembly.ProjectShare:
                    return null;
                case VVApp.Assembly.ProejctPublisherShare:
                    return null;
                case VVApp.Assembly.Server:
                    return null;
                case VVApp.Assembly.Admin:
                    return null;
            }

            // 잘못된 Enum의 값.
            return null;
        }

        /// <summary>
        /// Only the UI and R manager interfaces qualify; SIMgrTypeToMgrTypeInner maps exactly those
        /// two to their concrete managers and gives null for any other type.
        /// </summary>
        protected override bool IsSIMgrTypeInner(Type type)
        {
            if (type == typeof(IUIVVMgr) ||
                type == typeof(TORTEVIO.R.IRVVMgr))
                return true;
            else
                return false;
        }
        protected override System.Type SIMgrTypeToMgrTypeInner(System.Type type)
        {
            if (type == typeof(IUIVVMgr))
                return typeof(TORTEVIO.UI.UIVVMgr);
            else if (type == typeof(TORTEVIO.R.IRVVMgr))
                return typeof(TORTEVIO.R.RVVMgr);
            return null;
        }
        /// <summary>
        /// Matches the exact requested type; any type other than the two handled ones logs an error
        /// with its full name and returns null.
        /// </summary>
        protected override object FindSIImplInstance<Ty>()
        {
            Type type = typeof(Ty);

            if (type == typeof(TORTEVIO.UI.SIAct))
                return new TORTEVIO.UI.Act();
            else if (type == typeof(TORTEVIO.R.Act))
                return new TORTEVIO.R.Act();

            Debug.LogErrorFormat("{0}은 SI impl 클레스가 존재하지 않는다.", type.FullName);
            return null;
        }
        /// <summary>
        /// Only GooglePlay is reported as used.
        /// </summary>
        public static bool IsUseService(VVApp.UseService service)
        {
            if (service == K.UseService.GooglePlay)
                return true;

            return false;
        }
        /// <summary>
        /// Constant values, so publisher, platform and playing state cannot change at run time.
        /// </summary>
        public static VVApp.Publisher Publisher
        {
            get
            {
                return VVApp.Publisher.CalmeRix;
            }
        }
        public static VVApp.Plaform Plaform
        {
            get
            {
                return VVApp.Plaform.Android;
            }
        }
        public static bool IsPlaying
        {
            get
            {
                return true;
            }
        }
    }
}

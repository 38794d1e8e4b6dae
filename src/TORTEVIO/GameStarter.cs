/*
 * Boots the managers in a fixed order. Awake initialises the event manager first. Start then finds
 * every concrete IVVBehaviour subclass, calls each one's static MgrStaticInit and then
 * CallWhenGameStart, and waits frame by frame until every returned manager reports IsEndStart.
 * Finally it calls MgrFinalInit on each manager in discovery order.
 */
namespace TORTEVIO
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using UnityEngine;
    using TORTEVIO.Game;
    using TORTEVIO.UnityShare;

    public class GameStarter : MonoBehaviour
    {
        private void Awake()
        {
            // Act
            {
                // Awake runs before any Start in the scene, so the event manager's static init
                // comes before the loop in Start.
                TORTEVIO.Act.ActVVMgr.MgrStaticInit(null);
            }
        }

        private IEnumerator Start()
        {
            // IsSubclassOf leaves out IVVBehaviour itself and matches only classes derived from
            // it, taken from the assembly that declares IVVBehaviour.
            var types = Assembly.GetAssembly(typeof(IVVBehaviour)).GetTypes()
                .Where(myType => myType.IsClass && !myType.IsAbstract && (myType.IsSubclassOf(typeof(IVVBehaviour))))
                .ToList();

            var mgrInstances = new List<IVVBehaviour>();

            var sw = new System.Diagnostics.Stopwatch();
            sw.Reset();
            sw.Start();

            for (int i = 0; i < types.Count; ++i)
            {
                var type = types[i];
                var methodInfo = type.GetMethod("MgrStaticInit", BindingFlags.Static | BindingFlags.Public | BindingFlags.FlattenHierarchy);

                if (methodInfo == null)
                    continue;

                // A result that is not an IVVBehaviour is dropped, so it is neither awaited nor
                // final-initialised. A MgrStaticInit(Type myType) is handed the concrete type.
                var obj = methodInfo.Invoke(null, methodInfo.GetParameters().Length == 0 ? null : new object[] { type }) as IVVBehaviour;

                if (obj != null)
                    mgrInstances.Add(obj);
            }

            // 주의 
            // MgrStaticInit에서 로딩하는 객체들은 CallWhenGameStart에서 호출될 수 있다.
            for (int i = 0; i < types.Count; ++i)
            {
                var type = types[i];
                // Runs in a separate loop, so every MgrStaticInit has already happened. GetMethod
                // without flags finds only public methods, and invoking with a null target works
                // only for a static one.
                var methodInfo = type.GetMethod("CallWhenGameStart");

                if (methodInfo == null)
                    continue;

                methodInfo.Invoke(null, null);
            }

            // The index advances only once the current manager reports done; otherwise the loop
            // waits a frame and checks the same manager again, so it ends only when every manager
            // has finished, checked in list order.
            for (int i = 0; i < mgrInstances.Count; )
            {
                var mgrInstance = mgrInstances[i];

                if (mgrInstance.IsEndStart())
                {
                    ++i;
                }
                else
                {
                    yield return null;
                }
            }

            // 동기 함수를 만죽하기 위해서 다른 매니저의 초기화는 MgrFinalInit에서 하도록 한다.
            for (int i = 0; i < mgrInstances.Count; ++i)
            {
                var mgrInstance = mgrInstances[i];

                // Looked up on the runtime type and invoked on the instance; a manager without a
                // public MgrFinalInit is skipped.
                var methodInfo = mgrInstance.GetType().GetMethod("MgrFinalInit");

                if (methodInfo == null)
                    continue;

                methodInfo.Invoke(mgrInstance, null);
            }

            sw.Reset();
        }
    }
}

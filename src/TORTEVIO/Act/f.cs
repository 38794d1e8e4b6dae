/*
 * Gives callers a static front for the event manager. On first use, each method binds a delegate
 * to the matching static method on ActVVMgr, found by reflection through its
 * StaticMethodAutoGenerate attribute, and then forwards its arguments. One init call binds all
 * five delegates, so checking any one of them is enough. DestoryLister is the exception: it never
 * triggers binding.
 */
namespace TORTEVIO.Act
{
    using System;
    using System.Reflection;
    using TORTEVIO.Event.K;
    using TORTEVIO.UnityShare;

    public static class F
    {
        static Action<IEvent> s_AddEventImmediately;
        static Action<IEvent> s_AddEvent;
        static Action<IEventCaller, IEventLisner, int> s_RegisteLister;
        static Action<IEventLisner> s_DestoryLister;
        static Action s_IncreaseFrame;

        /// <summary>
        /// Looks up ActVVMgr by its full name and collects its methods that carry the attribute,
        /// including the non-public AddEventImmediately. Each delegate is then bound by method
        /// name, so renaming one of those methods breaks the lookup here.
        /// </summary>
        static void VVMgrMethodsInit()
        {
            var type = Type.GetType("TORTEVIO.Act.ActVVMgr");

            var generatedStaticMethods = TORTEVIO.Reflection.F.GetMethodAttrebute<TORTEVIO.VVAttribute.T.StaticMethodAutoGenerateAttribute>(type, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy);

            // CreateDelegate needs a static method whose signature matches the delegate type
            // exactly, such as RegisteLister's (IEventCaller, IEventLisner, int).
            s_AddEventImmediately = (Action<IEvent>)Delegate.CreateDelegate(typeof(Action<IEvent>), generatedStaticMethods.Find(v => v.MethodInfo.Name == "AddEventImmediately").MethodInfo);
            s_AddEvent = (Action<IEvent>)Delegate.CreateDelegate(typeof(Action<IEvent>), generatedStaticMethods.Find(v => v.MethodInfo.Name == "AddEvent").MethodInfo);
            s_RegisteLister = (Action<IEventCaller, IEventLisner, Int32>)Delegate.CreateDelegate(typeof(Action<IEventCaller, IEventLisner, Int32>), generatedStaticMethods.Find(v => v.MethodInfo.Name == "RegisteLister").MethodInfo);
            s_DestoryLister = (Action<IEventLisner>)Delegate.CreateDelegate(typeof(Action<IEventLisner>), generatedStaticMethods.Find(v => v.MethodInfo.Name == "DestoryLister").MethodInfo);
            s_IncreaseFrame = (Action)Delegate.CreateDelegate(typeof(Action), generatedStaticMethods.Find(v => v.MethodInfo.Name == "IncreaseFrame").MethodInfo);
        }

        public static void AddEventImmediately(TORTEVIO.UnityShare.IEvent e)
        {
            if (s_AddEventImmediately == null)
                VVMgrMethodsInit();

            s_AddEventImmediately(e);
        }

        public static void AddEvent(TORTEVIO.UnityShare.IEvent e)
        {
            if (s_AddEvent == null)
                VVMgrMethodsInit();

            s_AddEvent(e);
        }

        public static void RegisteLister(TORTEVIO.UnityShare.IEventCaller eventCaller, TORTEVIO.UnityShare.IEventLisner lister, int priority)
        {
            if (s_RegisteLister == null)
            VVMgrMethodsInit();

            s_RegisteLister(eventCaller, lister, priority);
        }
        public static void DestoryLister(TORTEVIO.UnityShare.IEventLisner lister)
        {
            // Returns without binding, so a DestoryLister call made before any other F method has
            // run does nothing.
            if (s_DestoryLister == null)
                return;

            s_DestoryLister(lister);
        }
        public static void IncreaseFrame()
        {
            if (s_IncreaseFrame == null)
            VVMgrMethodsInit();

            s_IncreaseFrame();
        }
    }
}

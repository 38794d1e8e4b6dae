/*
 * Base MonoBehaviour for event listening and numbered coroutines. OnRegisteLister runs the
 * subclass registration hook, RegisteEvent wraps each handler in an EventCallerImpl for Act.F, and
 * OnDestoryLister hands the listener back to Act.F. Each coroutine started through
 * VV_StartCoroutine gets a number from a counter shared by all instances, and the number is held
 * in _currentcoroutineId. The wait helpers restore that id after each yield.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using Act = TORTEVIO.Act;

namespace TORTEVIO.UnityShare
{
    public abstract class IVVBehaviour : MonoBehaviour, IEventLisner
    {
        /// <summary>
        /// SingletonRoot
        /// </summary>
        protected static GameObject SingletonRoot = null;
        public static void Aaa()
        {

        }
        #region Method - Abs
        protected abstract void VV_OnEventRegiste();
        #endregion
        #region Interface Func      
        public void OnRegisteLister()
        {
            VV_OnEventRegiste();
        }

        public void OnDestoryLister()
        {
            Act.F.DestoryLister(this);
        }
        #endregion
        #region Method - CoroutineInfrastructure
        public IEnumerator VV_Coroutine(int coroutineId, Func<IEnumerator> cor)
        {
            _currentcoroutineId = coroutineId;
            yield return cor();
        }

        /// <summary>
        /// Caches one WaitForSeconds per whole millisecond in a dictionary shared by all instances.
        /// For example, 0.5 s maps to key 500, and 0.5004 s reuses that same instance.
        /// </summary>
        YieldInstruction SecondsInner(float seconds)
        {
            int key = (int)(System.Math.Floor(seconds * 1000));
            if (!_waitForSeconds.ContainsKey(key))
            {
                _waitForSeconds.Add(key, new WaitForSeconds(seconds));
            }
            return _waitForSeconds[key];
        }
        #endregion
        public bool IsEndStart()
        {
            return true;
        }
        private int _currentcoroutineId;
        protected IEnumerator VV_WaitForSeconds(float seconds)
        {
            // Another coroutine on this object may overwrite the id during the wait, so it is
            // saved first and restored afterwards.
            int temp = _currentcoroutineId;
            yield return SecondsInner(seconds);
            _currentcoroutineId = temp;
        }
        public IEnumerator VV_WaitCompleteStart()
        {
            yield return null;
        }
        protected IEnumerator VV_Null()
        {
            int temp = _currentcoroutineId;
            yield return null;
            _currentcoroutineId = temp;
        }
        static int gIdx = 0;
        protected Coroutine VV_StartCoroutine(Func<IEnumerator> cor)
        {
            return StartCoroutine(VV_Coroutine(gIdx++, cor));
        }

        protected void RegisteEvent<Ty>(Action<Ty> del, int priority = 0) where Ty : IEvent
        {
            Act.F.RegisteLister(new EventCallerImpl<Ty>(del), this, priority);
        }

        private static Dictionary<int, WaitForSeconds> _waitForSeconds = new Dictionary<int, WaitForSeconds>();
    }
}

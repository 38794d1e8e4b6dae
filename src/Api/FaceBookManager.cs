/*
 * Scene singleton with the same login-facing coroutines as the other platform managers, but each
 * one only waits and then completes with empty results. Awake registers the single instance, and
 * Instance asserts that it exists. Start waits one frame and then sends this type's ready signal
 * through Process.
 */
using UnityEngine;
using System;
using System.Collections;

namespace Api
{
	public class FaceBookManager : MonoBehaviour
	{
        private const string LoginCompleteSignal = "LoginCompleteSignal";
        private static FaceBookManager gInstance;
        public static FaceBookManager Instance
        {
            get
            {
                Utl.DevCheck.AssertSingtonInstanceMustBeInitialized(gInstance);
                return gInstance;
            }
        }
        void Awake()
        {
            Utl.DevCheck.AssertSingtonInstanceMustBeNull(gInstance);            
            gInstance = this;
        }

        private void SetInit()
        {
        }

        private void OnHideUnity(bool isGameShown)
        {
            Debug.LogFormat("OnHideUnity isGameShown = {0}", isGameShown);
        }

        /// <summary>
        /// Waits three frames and then sends endSignal, so a caller waiting on that signal through
        /// Process resumes without any email being fetched or stored.
        /// </summary>
        public IEnumerator GetEmail(string endSignal)
        {
            for(int ii=0;ii<3;++ii)
                yield return null;
            Process.SendSignal(endSignal);
        }

        /// <summary>
        /// Calls setDiskCallBack one frame later with three empty strings.
        /// </summary>
        public IEnumerator LoginV2(Action<string, string, string> setDiskCallBack)
        {
            yield return null;
            setDiskCallBack(string.Empty, string.Empty, string.Empty);
        }

        protected string LastResponse
        {
            get
            {
                return _lastResponse;
            }
            set
            {
                _lastResponse = value;
            }
        }

        private class LoginResult
        {
            public string expiration_timestamp;
            public string access_token;
            public string user_id;
            public string callback_id;
        }
        
        private class AccessTokenToIdResult
        {
            public string name;
            public string id;
        }

        private void DealWithFBMenus(bool isLoggedIn)
        {
        }

        string _lastResponse = string.Empty;

        /// <summary>
        /// Starts as a lambda that ignores its three arguments.
        /// </summary>
        private Action<string, string, string> _setDiskCallBack = (string a, string b, string c) => { };

        public static void ActivateApp()
        {
        }

        public void LogOutWhenLogIn()
        {
        }

        IEnumerator Start()
        {
            yield return null;
            Api.Process.SendSignal<FaceBookManager>();
        }
	}
}

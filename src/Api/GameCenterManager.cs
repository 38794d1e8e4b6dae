/*
 * Scene singleton whose Game Center operations report no sign-in and do no work. Awake registers
 * the instance, and Start signals readiness through Process after one frame.
 */
using UnityEngine;
using System;
using System.Collections;

namespace Api
{
	public class GameCenterManager : MonoBehaviour {

        private static GameCenterManager gInstance;
        public static GameCenterManager Instance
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

        private const string gTempSignal = "temp signal";

        /// <summary>
        /// Logs the status and fires gTempSignal, which releases anything waiting on that signal.
        /// </summary>
        static private void UserAuthenticated(string status)
        {
           MonoBehaviour.print("delegate call back status= " + status);
            Process.SendSignal(gTempSignal);
        }

        IEnumerator AuthenticatedCorution(Action<bool> del)
        {
            yield return null;
            del(false);
        }
        /// <summary>
        /// Runs on the singleton, so Instance must already exist. del receives false one frame
        /// later, regardless of the real sign-in state.
        /// </summary>
        public static void Authenticated(Action<bool> del)
        {
            Instance.StartCoroutine(Instance.AuthenticatedCorution(del));
        }

        IEnumerator Start()
        {
            yield return null;
            Process.SendSignal<GameCenterManager>();
        }

        void SendAchievement( string achievemntId)
        {
        }

        void SendLeaderBoard(long score, string leaderBoardId)
        {
        }

        /// <summary>
        /// Resumes after one frame without calling setDiskCallBack.
        /// </summary>
        public IEnumerator LoginV2(Action<string, string, string> setDiskCallBack)
        {
            yield return null;   
        }

        public void LogOutWhenLogIn2()
        {
        }

        public IEnumerator LogOutWhenLogIn()
        {
            yield return null;
        }
	}
}

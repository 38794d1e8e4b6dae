using System.Collections;
using UnityEngine;

namespace Api
{
    /// <summary>
    /// Keeps the player's login (user id, access token, id token and login type) on disk under
    /// the C.Disk keys, so a later start logs in again without asking.
    /// </summary>
    public class LogInManager : MonoBehaviour
    {
        static LogInManager gInstance;
        public static LogInManager Instance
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

        IEnumerator Start()
        {
            yield return null;
            Process.SendSignal<LogInManager>();
        }

        /// <summary>
        /// Restores the saved login into G and UI.G; with nothing saved G.UserId stays empty.
        /// </summary>
        public IEnumerator Init()
        {
            G.UserId = Disk.GetString(C.Disk.LogInUserId, string.Empty);
            G.Token = Disk.GetString(C.Disk.LogInToken, string.Empty);
            G.IdToken = Disk.GetString(C.Disk.IdToken, string.Empty);
            global::UI.G.LoginType = (Game.LogInType)Disk.GetInt(C.Disk.SelectLogin, (int)Game.LogInType.None);
            yield return null;
        }

        /// <summary>
        /// Saves the login, with the login type in UI.G.LoginType.
        /// </summary>
        public void SetLogInInfoAtDisk(string userId, string token, string idToken)
        {
            Disk.SetString(C.Disk.LogInUserId, userId);
            Disk.SetString(C.Disk.LogInToken, token);
            Disk.SetString(C.Disk.IdToken, idToken);
            Disk.SetInt(C.Disk.SelectLogin, (int)global::UI.G.LoginType);
            PlayerPrefs.Save();
        }

        /// <summary>
        /// Forgets the login, on disk and in G and UI.G.
        /// </summary>
        public void DeleteLogInInfoAtDisk()
        {
            Disk.DeleteKey(C.Disk.LogInUserId);
            Disk.DeleteKey(C.Disk.LogInToken);
            Disk.DeleteKey(C.Disk.IdToken);
            Disk.DeleteKey(C.Disk.SelectLogin);
            PlayerPrefs.Save();

            G.UserId = string.Empty;
            G.Token = string.Empty;
            G.IdToken = string.Empty;
            global::UI.G.LoginType = Game.LogInType.None;
        }
    }
}

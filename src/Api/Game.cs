/*
 * Holds the login-provider enum and a quit handler that runs Utl.BsData's global and user-data
 * save calls, then PlayerPrefs.Save to write Unity preferences to disk.
 */
namespace Api
{
    using UnityEngine;

    using P;
    using TORTEVIO.Server;
    using TORTEVIO.Game;
    using TORTEVIO.Option;
    using T.Packet;

    using UI;


    public sealed class Game
    {
        public enum LogInType
        {
            None = 0
            ,FaceBook
            ,Google
            ,Guest
            ,GameCenter
        }

        public static void OnApplicationQuite()
        {
            Utl.BsData.SaveAllGlobalAtDisk();
            Utl.BsData.SaveAllUserDataAtDisk();
            PlayerPrefs.Save();
        }
    }
}

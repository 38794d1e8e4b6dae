using System.Collections;
using UnityEngine;

namespace Api
{
    /// <summary>
    /// Guest accounts: a guest's user id is the Guest prefix of C.Game.IdPrefixes ("GU_") and a
    /// new unique part.
    /// </summary>
    public class GuestManager : MonoBehaviour
    {
        static GuestManager gInstance;
        public static GuestManager Instance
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
            Process.SendSignal<GuestManager>();
        }

        public string MakeGuestId()
        {
            return C.Game.IdPrefixes[(int)TORTEVIO.Server.CA.Guest] + System.Guid.NewGuid().ToString("N");
        }
    }
}

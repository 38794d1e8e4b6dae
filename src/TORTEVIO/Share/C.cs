/*
 * Holds developer option bits in a private uint and keeps a public display string in step with
 * them. Each add or remove goes through SetDevOptions, which stores the bits and recomputes the
 * display through Text.Act.MakeFlagDisplay.
 */
using System;

namespace TORTEVIO.Share
{
    public sealed class C
    {
        uint DevOptions { get;set; }

        public string DevOptionsDiplay { get; private set; }

        /// <summary>
        /// Every change to the flags goes through here, so DevOptionsDiplay is recomputed after
        /// each one.
        /// </summary>
        void SetDevOptions(uint rhs)
        {
            DevOptions = rhs;
            SetDevOptionsDiplay(TORTEVIO.Text.Act.MakeFlagDisplay(DevOptions, typeof(TORTEVIO.Share.K.DevOptions)));
        }
        void SetDevOptionsDiplay(string rhs)
        {
            DevOptionsDiplay = rhs;
        }

        public bool HasDevOptions(TORTEVIO.Share.K.DevOptions flag)
        {
            // The enum value is cast to int and checked by Math.Act.IsFlagTrue.
            bool ret = TORTEVIO.Math.Act.IsFlagTrue(DevOptions, (int)flag);
            return ret;
        }

        public void AddDevOptionsFlag(TORTEVIO.Share.K.DevOptions flag)
        {
            SetDevOptions(TORTEVIO.Math.Act.AddFlag(DevOptions, (int)flag));
        }
        public void RemoveDevOptionsFlag(TORTEVIO.Share.K.DevOptions flag)
        {
            SetDevOptions(TORTEVIO.Math.Act.RemoveFlag(DevOptions, (int)flag));
        }
    }
}

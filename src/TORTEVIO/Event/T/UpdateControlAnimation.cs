/*
 * Event payload created with Header.UI_UpdateControlAnimation, holding a Kind value and an
 * UpdateData pair of animation kinds.
 */
using System.Runtime.InteropServices;
using TORTEVIO.Event.K;
using TORTEVIO.UI.K;
using TORTEVIO.UnityShare;

namespace TORTEVIO.Event.T
{
    public sealed partial class UI
    {
        public sealed class UpdateControlAnimation : TORTEVIO.UnityShare.IEvent<UpdateControlAnimation>
        {
            public UpdateControlAnimation() : base(Header.UI_UpdateControlAnimation) { }

            public TORTEVIO.Event.K.UI_UpdateControlAnimation Kind;
            public UpdateData Data;
            /// <summary>
            /// Explicit layout fixes OldAnimationKind at byte offset 0 and NewAnimationKind at byte
            /// offset 8 within the struct.
            /// </summary>
            [StructLayout(LayoutKind.Explicit)]
            public struct UpdateData
            {
                [FieldOffset(0)]
                public TORTEVIO.UI.K.Animation OldAnimationKind;

                [FieldOffset(8)]
                public TORTEVIO.UI.K.Animation NewAnimationKind;
            }
        }
    }
}

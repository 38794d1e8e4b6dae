/*
 * Reports the current Unity frame phase to Game.F.ChangeFrameState from each hook: FixedUpdate,
 * Update, LateUpdate, a coroutine resumed after yield null, and one resumed at end of frame.
 */
namespace TORTEVIO.Client
{
    using System.Collections;
    using System.Collections.Generic;
    using UnityEngine;

    using TORTEVIO.UnityShare;

    public class FrameStarter : VVBehaviour_A_FU_U_LU<FrameStarter>
    {
        private IEnumerator BeginCoroutine()
        {
            var isQuiteGame = false;

            while (!isQuiteGame)
            {
                // A yield null coroutine resumes after Update and before LateUpdate, so the state
                // goes Update, Coroutine, LateUpdate within each frame.
                yield return null;
                TORTEVIO.Game.F.ChangeFrameState(TORTEVIO.Game.K.FrameState.Coroutine);
            }
        }

        private IEnumerator EndCoroutine()
        {
            var isQuiteGame = false;

            while (!isQuiteGame)
            {
                // FrameEnder's coroutine sets the same end-of-frame state at the same point.
                yield return new WaitForEndOfFrame();
                TORTEVIO.Game.F.ChangeFrameState(TORTEVIO.Game.K.FrameState.EndFrameCoroutine);
            }
        }

        protected override void VV_Awake()
        {
            this.StartCoroutine(BeginCoroutine());
            this.StartCoroutine(EndCoroutine());
        }
        protected override void VV_LateUpdate()
        {
            TORTEVIO.Game.F.ChangeFrameState(TORTEVIO.Game.K.FrameState.LateUpdate);
        }

        protected override void VV_Update()
        {
            TORTEVIO.Game.F.ChangeFrameState(TORTEVIO.Game.K.FrameState.Update);
        }

        /// <summary>
        /// FixedUpdate runs on the fixed timestep, so BeforeUpdate may be set zero, one or several
        /// times in a frame.
        /// </summary>
        protected override void VV_FixedUpdate()
        {
            TORTEVIO.Game.F.ChangeFrameState(TORTEVIO.Game.K.FrameState.BeforeUpdate);
        }

        protected override void VV_OnEventRegiste()
        {
        }
    }
}

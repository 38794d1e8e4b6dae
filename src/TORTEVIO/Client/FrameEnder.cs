/*
 * Runs registered callbacks at the end of every frame. A coroutine waits for WaitForEndOfFrame,
 * marks the frame state, advances the game frame counter and calls each updater in ascending
 * Order. The list is re-sorted on every registration, so updaters run in Order order whenever they
 * were added.
 */
namespace TORTEVIO.Client
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using UnityEngine;
    using TORTEVIO.UnityShare;

    /// <summary>
    /// Ordering key for updaters; ties are left in whatever order List.Sort produces, since that
    /// sort is not stable.
    /// </summary>
    public sealed class LastUpdateFunctionInfo : IComparable<LastUpdateFunctionInfo>
    {
        public int Order;
        public Action Updater;

        public int CompareTo(LastUpdateFunctionInfo other)
        {
            return this.Order.CompareTo(other.Order);
        }
    }
    public class FrameEnder : VVBehaviour_A<FrameEnder>
    {
        public List<LastUpdateFunctionInfo> LastUpdateFunctionInfos = new List<LastUpdateFunctionInfo>();

        /// <summary>
        /// Adds and re-sorts at once, so a low Order registered late still runs before higher ones
        /// from the next pass on.
        /// </summary>
        public static void AddLastUpdateFunctionInfoAndSort(int order, Action updater)
        {
            IVVBehaviourTemplete<FrameEnder>.Instance.LastUpdateFunctionInfos.Add(new LastUpdateFunctionInfo { Order = order, Updater = updater });
            IVVBehaviourTemplete<FrameEnder>.Instance.LastUpdateFunctionInfos.Sort();
        }

        protected override void VV_Awake()
        {
            StartCoroutine(this.LastUpdateThisFrame());
        }
        private IEnumerator LastUpdateThisFrame()
        {
            var isQuiteGame = false;

            while (!isQuiteGame)
            {
                yield return new WaitForEndOfFrame();
                TORTEVIO.Game.F.ChangeFrameState(TORTEVIO.Game.K.FrameState.EndFrameCoroutine);

                TORTEVIO.Game.F.IncreareCurrentFrame();

                // Count is re-read at each step, so an updater that registers another during the
                // loop can change which entries run in this pass.
                for (int i = 0; i < IVVBehaviourTemplete<FrameEnder>.Instance.LastUpdateFunctionInfos.Count; ++i)
                {
                    var info = IVVBehaviourTemplete<FrameEnder>.Instance.LastUpdateFunctionInfos[i];
                    info.Updater();
                }
            }
        }

        protected override void VV_OnEventRegiste()
        {
        }
    }
}

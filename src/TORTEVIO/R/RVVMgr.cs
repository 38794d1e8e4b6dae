/*
 * Keeps a list of SpriteRuntimeInfo entries, finds one by its hash key, and walks
 * underscore-separated sprite names. The name walk parses groupName into a SpriteGroups value,
 * then steps over a value segment and a following segment in each round, for at most 10 rounds.
 * GetInstance supplies the shared IRVVMgr held by IIVVMgrBehaviourTemplete.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using TORTEVIO.R.K;
using TORTEVIO.R.T;
using TORTEVIO.UnityShare;

namespace TORTEVIO.R
{
    public sealed class RVVMgr : RVVMgrAutoGen
    {
        /// <summary>
        /// NonSerialized stops Unity from saving this list with the object.
        /// </summary>
        [NonSerialized]
        public List<SpriteRuntimeInfo> SpriteRuntimeInfo = new List<SpriteRuntimeInfo>();


        /// <summary>
        /// A linear scan that returns the first entry with this PrimeKey, or null. SpriteGroups is
        /// not compared, so entries from different groups with equal keys are not told apart.
        /// </summary>
        private SpriteRuntimeInfo FindSpriteRuntimeInfoByPrimeKey(int primeKey)
        {
            for (int it = 0; it < SpriteRuntimeInfo.Count; ++it)
            {
                SpriteRuntimeInfo item = SpriteRuntimeInfo[it];
                if (item.PrimeKey == primeKey)
                    return item;
            }
            return null;
        }


        public static SpriteRuntimeInfo CreateOrGetSpriteRuntimeInfoByName(string groupName, string spriteName)
        {
            // Enum.Parse is case-sensitive and throws for a name that is not in SpriteGroups.
            object spriteGroup = System.Enum.Parse(typeof(SpriteGroups), groupName);
            if (spriteGroup == null) { return null; }

            // The first underscore ends the leading segment: "A_1_B_2" gives 1. With no underscore
            // (-1), or an underscore at position 0, the loop breaks at once.
            int _Index = spriteName.IndexOf('_');
            int _StartIndex = 0;
            int _EndIndex = _Index;

            // Tracing "A_1_B_2": round 1 finds the value end at 3 and the next underscore at 5.
            // Round 2 finds no underscore after position 6 and returns.
            for (int _ParamTypesIndex = 0; _ParamTypesIndex < 10; ++_ParamTypesIndex)
            {
                // A -1 from the previous round's search ends the walk.
                if (_EndIndex <= 0)
                    break;

                int _ParamValueStartIndex = _EndIndex + 1;
                int _ParamValueEndIndex = spriteName.IndexOf('_', _ParamValueStartIndex);

                int _OpPartStartIndex = _ParamValueEndIndex + 1;
                int _OpPartEndIndex = spriteName.IndexOf('_', _OpPartStartIndex);

                _EndIndex = _OpPartEndIndex;
                // -1 means the last segment runs to the end of the string.
                _OpPartEndIndex = (_OpPartEndIndex == -1) ? spriteName.Length : _OpPartEndIndex;

                // A value segment with no closing underscore ends the method.
                if (_ParamValueEndIndex == -1)
                    return null;

                _StartIndex++;
            }
            return null;
        }


        protected override IRVVMgr GetInstance()
        {
            return IIVVMgrBehaviourTemplete<IRVVMgr>.Instance;
        }
    }
}

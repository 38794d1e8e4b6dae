/*
 * Lazy static accessors for the SIAct implementation and its group length, type and names. Each
 * value is obtained once through Instance and then cached in the matching static field.
 */
using UnityEngine;
using System;

namespace TORTEVIO.UI
{
    public abstract partial class SIAct
    {
        public static SIAct Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = App.SIAct.FindSIImpl<UI.SIAct>() as UI.SIAct;
                }
                return _instance;
            }
        }

        public static int GroupLength
        {
            get
            {
                // 0 doubles as the not-yet-loaded marker, so a true length of 0 is fetched again
                // on every read.
                if (_groupLength == 0)
                {
                    _groupLength = Instance.GetGroupLengthInner();
                }
                return _groupLength;
            }
        }

        public static Type GroupType
        {
            get
            {
                if (_groupType == null)
                {
                    _groupType = Instance.GetGroupTypeInner();
                }
                return _groupType;
            }
        }

        public static string[] GroupNames
        {
            get
            {
                if (_groupNames == null)
                {
                    _groupNames = Instance.GroupNamesInner();
                }
                return _groupNames;
            }
        }
    }
}

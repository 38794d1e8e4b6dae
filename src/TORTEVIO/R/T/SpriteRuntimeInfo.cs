/*
 * A record describing one sprite at runtime, identified by a cached hash of GroupDetailName
 * together with its SpriteGroups value. Equals and CompareTo both use that pair, ordering by key
 * first and group second, so lists of these can be sorted or searched consistently with equality.
 */
using System;
using TORTEVIO.R;
using TORTEVIO.R.K;
using TORTEVIO.Hash;
using UnityEngine;

namespace TORTEVIO.R.T
{
    public class SpriteRuntimeInfo : IEquatable<SpriteRuntimeInfo> , IComparable<SpriteRuntimeInfo>
    {
        private int _primeKey;
        public SpriteGroups SpriteGroups;
        public string GroupDetailName;
        public int GroupDetailKindId;
        public string[] ParamTypesName;
        public Int16[] ValuesFormat;

        public int PrimeKey
        {
            get
            {
                // 0 marks "not computed". GroupDetailName must be set before the first read,
                // because changes after caching are not picked up.
                if (_primeKey == 0)
                {
                    _primeKey = Hash.Act.Compute32(0, GroupDetailName, 0, 0);
                }
                return _primeKey;
            }
        }

        public int EndParamType
        {
            get
            {
                // The number of parameter type names, or 0 when the array is null.
                return (ParamTypesName == null) ? 0 : ParamTypesName.Length;
            }
        }

        public bool IsPerpectEqual(SpriteRuntimeInfo other )
        {
            return true;
        }

        public bool Equals(SpriteRuntimeInfo other)
        {
            return other == null ? false : PrimeKey == other.PrimeKey && SpriteGroups == other.SpriteGroups;
        }

        /// <summary>
        /// Any instance sorts after null. Keys 5 and 9 give a negative result, and equal keys fall
        /// back to SpriteGroups order.
        /// </summary>
        public int CompareTo(SpriteRuntimeInfo other)
        {
            if (other == null)
                return 1;

            int Compare = PrimeKey.CompareTo(other.PrimeKey);
            if (Compare == 0)
            {
                return SpriteGroups.CompareTo(other.SpriteGroups);
            }
            return Compare;
        }
    }
}

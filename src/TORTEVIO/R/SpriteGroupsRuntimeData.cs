/*
 * A value type for one sprite group entry: a group, a display name, a property count and five
 * fixed type/index field pairs.
 */
using System;
using TORTEVIO.Hash;


namespace TORTEVIO.R
{
    public struct SpriteGroupsRuntimeData
    {
        public K.SpriteGroups SpriteGroups;
        public string PresentName;
        public int PropertyCount;
        public Type Type0;
        public Type Type1;
        public Type Type2;
        public Type Type3;
        public Type Type4;
        public Int32 Index0;
        public Int32 Index1;
        public Int32 Index2;
        public Int32 Index3;
        public Int32 Index4;

        /// <summary>
        /// Returns default(SpriteGroupsRuntimeData) whatever spriteName holds, so its strings and
        /// types are null and its numbers are zero.
        /// </summary>
        public static SpriteGroupsRuntimeData Parse(string spriteName)
        {

            return new SpriteGroupsRuntimeData();
        }
    }
}

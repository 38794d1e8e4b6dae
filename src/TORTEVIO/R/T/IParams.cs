/*
 * Describes named, typed parameters and looks them up. ParamInfo hashes only the part of its name
 * before the first underscore and caches that hash. ParamInfos searches an array of entries by
 * hash, full name, name slice or type, and returns the first match or null. IParamInfos is the
 * abstract face; its Instatnce property creates one ParamInfos on first use and returns it from
 * then on.
 */
using System;
using TORTEVIO.Hash;

namespace TORTEVIO.R.T
{
    public class ParamInfo
    {
        /// <summary>
        /// A value of 0 means "not yet computed", so a name whose hash really is 0 is recomputed on
        /// every read.
        /// </summary>
        public int _hash;
        public string Name;
        public Type ParamType;

        public ParamInfo(string name, Type paramType)
        {
            Name = name;
            ParamType = paramType;
        }

        public int Hash
        {
            get
            {
                if (_hash == 0)
                {
                    int _KeyEndIndex = Name.IndexOf('_'); // 1_2_3_3 의 경우 1의 Hash 를 구합니다.
                    // With no underscore the whole name is the key: "Size_2" and "Size" both get a
                    // key end of 4, pass the same arguments to Compute32 and share one hash.
                    _KeyEndIndex = (_KeyEndIndex == -1) ? Name.Length : _KeyEndIndex;

                    _hash = TORTEVIO.Hash.Act.Compute32(0, Name, _KeyEndIndex, 0);
                }
                return _hash;
            }
        }
    }


    public abstract class IParamInfos
    {
        /// <summary>
        /// Created on the first read of Instatnce and reused afterwards.
        /// </summary>
        private static IParamInfos s_IParamInfos;

        public abstract ParamInfo FindByName(string name, int startIndex, int count);
        public abstract ParamInfo FindByName(string name);
        public abstract ParamInfo FindByType(Type type);
        public abstract ParamInfo FindByHash(int hash);


        protected IParamInfos()
        {
        }

        public static IParamInfos Instatnce
        {
            get
            {
                if (s_IParamInfos == null)
                {
                    s_IParamInfos = new ParamInfos();
                }
                return s_IParamInfos;
            }
        }
    }


    public class ParamInfos : IParamInfos
    {
        /// <summary>
        /// Starts empty, so every Find returns null until entries are assigned. Despite the s_
        /// prefix, this is an instance field.
        /// </summary>
        public ParamInfo[] s_List = new ParamInfo[0];

        public ParamInfos()
        {
        }


        /// <summary>
        /// Reads each entry's Hash, which computes it on first access. Names sharing a prefix
        /// before '_' get equal hashes, so the earliest of them in the array wins.
        /// </summary>
        public override ParamInfo FindByHash(int hash)
        {
            for (int it = 0; it < s_List.Length; ++it)
            {
                ParamInfo item = s_List[it];
                if (item.Hash == hash)
                    return item;
            }
            return null;
        }

        /// <summary>
        /// Ordinal equality on the full name, suffix included, so "Size_2" does not match "Size".
        /// </summary>
        public override ParamInfo FindByName(string name)
        {
            for (int it = 0; it < s_List.Length; ++it)
            {
                ParamInfo item = s_List[it];
                if (item.Name == name)
                    return item;
            }
            return null;
        }

        /// <summary>
        /// Matches an entry whose whole name equals the slice of name starting at startIndex with
        /// length count: "x_Size_1" with start 2 and count 4 matches "Size". Reading past the end
        /// of name throws, but only once an entry of length count is being compared.
        /// </summary>
        public override ParamInfo FindByName(string name, int startIndex, int count)
        {
            for (int it = 0; it < s_List.Length; ++it)
            {
                ParamInfo item = s_List[it];
                // Checking the length first keeps item.Name indexing in range and rules out
                // entries that merely start with the slice.
                if (item.Name.Length != count)
                    continue;

                bool Same = true;
                for (int i = 0; i < count; ++i)
                {
                    char tchar = item.Name[i];
                    char xchar = name[i + startIndex];

                    if (tchar != xchar)
                    {
                        Same = false;
                        break;
                    }
                }
                if (Same)
                    return item;
            }
            return null;
        }

        /// <summary>
        /// Compares Type references exactly, so a derived type does not match an entry for its base
        /// type.
        /// </summary>
        public override ParamInfo FindByType(Type type)
        {
            for (int it = 0; it < s_List.Length; ++it)
            {
                ParamInfo item = s_List[it];
                if (item.ParamType == type)
                    return item;
            }
            return null;
        }
    }
}

using System;
using System.Collections.Generic;

namespace TORTEVIO.T
{
    /// <summary>
    /// String-keyed bag of ResourceData, kept sorted by Key so a key is found by binary search.
    /// Serialized to JSON as its Datas list. A value equal to the default given is not stored: a
    /// key that is absent reads as that default.
    /// </summary>
    public sealed class ResourceDatas
    {
        public List<ResourceData> Datas = new List<ResourceData>();

        public ResourceDatas()
        {
        }

        public int GetInt32(string key, int defaultValue)
        {
            int index = TORTEVIO.Collections.F.BinarySearch(Datas, key);
            if (index < 0)
            {
                return defaultValue;
            }

            return Convert.ToInt32(Datas[index]._object);
        }

        public void AddOrReplace(string key, int value, int defaultValue)
        {
            int index = TORTEVIO.Collections.F.BinarySearch(Datas, key);
            if (value == defaultValue)
            {
                if (index >= 0)
                {
                    Datas.RemoveAt(index);
                }
                return;
            }

            if (index < 0)
            {
                var data = new ResourceData();
                data.Key = key;
                Datas.Add(data);
                TORTEVIO.Collections.F.SortString(Datas);
                index = TORTEVIO.Collections.F.BinarySearch(Datas, key);
            }

            Datas[index].Set(value);
        }

        public string[] keys()
        {
            var ret = new string[Datas.Count];
            for (int i = 0; i < ret.Length; ++i)
            {
                ret[i] = Datas[i].Key;
            }
            return ret;
        }
    }
}

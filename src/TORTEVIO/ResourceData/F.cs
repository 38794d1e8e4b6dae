using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using TORTEVIO.Collections;
using TORTEVIO.Json;
using TORTEVIO.ResourceData.T;

namespace TORTEVIO.ResourceData
{
    public class F
    {
        public static IDatas FindDataByTypeText(string typeText)
        {
            int version = 0;
            for (int i = 0; i < D.TypeText.Length; ++i)
            {
                if (typeText != D.TypeText[i]) continue;

                version = i;
                break;
            }
            return D.Datas[version];
        }
        // datas에서 category에 대한 index번째 데이터를 반환해주는 함수 category가 0이면 List에 대한 index번째 데이터를 반환해준다.
        public static IResourceData GetDataByIndex(IDatas datas, int category, int index)
        {
            if (datas == null || datas.List == null) return null;
            if (category == 0) return datas.List[index];

            ResetCategory(datas);
            if (datas.Categories == null || category >= datas.Categories.Length) return default;
            if (datas.Categories[category] == null || index >= datas.Categories[category].Count) return default;

            var trueIndex = datas.Categories[category][index];

            if (trueIndex >= datas.List.Count) return default;

            return datas.List[trueIndex];
        }
        // datas에서 id값과 동일한 id를 가진 데이터를 반환해주는 함수
        public static IResourceData FindDataById(IDatas datas, int id)
        {
            if (datas.List == null) return default;

            int index = TORTEVIO.Collections.F.BinarySearch(datas.List, id);
            if (index == -1) return default;

            return datas.List[index];
        }
        public static bool IsExistId(IDatas datas, int id)
        {
            if (datas.List == null) return false;

            int index = TORTEVIO.Collections.F.BinarySearch(datas.List, id);
            if (index == -1) return false;
            return true;
        }

        // category에 대한 길이를 반환해 주는 함수
        public static int GetLength(IDatas datas, int category)
        {
            ResetCategory(datas);
            if (category == 0) return datas.List == null ? 0 : datas.List.Count;
            if (datas.Categories == null || category < 1 || category >= datas.Categories.Length) return 0;

            var length = datas.Categories[category].Count;

            return length;
        }
        // category의 길이를 반환해주는 함수
        public static int GetCategoryLength(IDatas datas)
        {
            ResetCategory(datas);
            if (datas.Categories == null) return 0;
            return datas.Categories.Length;
        }

        // datas에 데이터를 추가해주는 함수
        public static void AddOrUpdate(IDatas datas, IResourceData data)
        {

            var list = datas.List;
            if (data.Id > 0)
            {
                int index = TORTEVIO.Collections.F.BinarySearch(datas.List, data.Id);
                if (index != -1)
                {
                    list[index] = data;
                    return;
                }
            }
            datas.IsAdd = true;
            data.Id = list.Count == 0 ? 1 : list[list.Count - 1].Id + 1;
            list.Add(data);
            return;
        }



        public static void MakeListByListDefaultFormat(IDatas datas, string jsonText)
        {
            // Deserialize
            var jObj = TORTEVIO.Json.F.ToObject(jsonText) as JObject;

            bool flgDef = jObj.TryGetValue("Default", StringComparison.Ordinal, out var Default);
            bool flgLnk = jObj.TryGetValue("Links", StringComparison.Ordinal, out var Links);

            if (!flgDef) throw new Exception("Default가 없다");
            if (!flgLnk) throw new Exception("Links 없다");

            // Clear
            datas.List.Clear();

            // Make Default
            var defaultJObj = Default as JObject;
            datas.SetDefaultJObject(defaultJObj);


            // Make Links
            var linksArr = Links as JArray;

            // Make Links
            var capacity = linksArr.Count;
            for (int i = 0; i < capacity; ++i) // json Links(Array) 기반으로
            {
                var link = linksArr[i] as JObject;
                if (link == null) continue;

                // NewData
                var newData = datas.Create();
                newData.SetByJson(defaultJObj);
                newData.SetByJson(link); // datas[i]요소를 여기서 default + link로 만들어서
                                         // Add NewData
                AddNewValue(datas, newData);
            }
        }
        public static void AddNewValue(IDatas datas, IResourceData newValue)
        {

            if (newValue.Id == 0) newValue.Id = datas.List == null || datas.List.Count == 0 ? 1 : datas.List[datas.List.Count - 1].Id + 1;
            datas.List.Add(newValue);
            datas.IsAdd = true;
        }


        public static IResourceData CreateDatas(IDatas datas)
        {
            var temp = datas.GetDefaultJObject();
            var data = datas.Create();
            if (temp != null) data.SetByJson(temp);
            AddNewValue((datas), data);


            return data;
        }

        public static void ResetCategory(IDatas datas)
        {
            if (datas.IsAdd == false || datas.List == null) return;
            datas.IsAdd = false;

            datas.MaxCategory = -1;
            for (int i = 0; i < datas.List.Count; ++i)
            {
                var rd = datas.List[i];
                if (datas.MaxCategory < rd.Category) datas.MaxCategory = rd.Category;
            }

            // Category를 0~ 4294967295 사용가능한데 개수에 제한을 둬야한다? X
            // Category가 올바른 범위 내에서 작동함을 가정할 때,
            // 올바른 범위를 넘어서는 Category가 들어오는 것을 작동 방식이 올바르지 않다고 판단하겠다.
            // 이 경우 100개까지만 사용하겠다.
            if (datas.MaxCategory > 100) return;


            if (datas.Categories == null || datas.Categories.Length != (datas.MaxCategory + 1))
            {
                datas.Categories = new List<int>[datas.MaxCategory + 1];
            }

            for (int i = 1; i < datas.Categories.Length; ++i)
            {
                if (datas.Categories[i] == null) datas.Categories[i] = new List<int>();
                else datas.Categories[i].Clear();
            }

            for (int i = 0; i < datas.List.Count; ++i)
            {
                var rd = datas.List[i];
                if (rd.Category == 0) continue;
                datas.Categories[rd.Category].Add(i);
            }
        }



    }
}

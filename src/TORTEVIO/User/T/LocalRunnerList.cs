/*
 * Maintains an ordered collection of LocalRanking entries and converts it to and from JSON. Each
 * entry is serialized on its own and stored as a string element of the RanksList array, and
 * FromJson turns each such string back into an entry. Clone and DeepCopy both fill a new list with
 * cloned entries, leaving the copy independent of the source's LocalRanking objects.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.IO;
using Utl;
using TORTEVIO.User.T;

namespace TORTEVIO.User.T
{
  public class LocalRunnerList
  {
    public LocalRunnerList()
    {
      RanksList = new List<LocalRanking>();
    }
    // 모든 멤버 속성 복사 --------------------------------
    public LocalRunnerList Clone()
    {
      LocalRunnerList rhs = new LocalRunnerList();

      rhs.RanksList = new List<LocalRanking>(this.RanksList.Count);
      for (int i = 0; i < this.RanksList.Count; ++i)
      {
        rhs.AddRanks(GetRanks(i).Clone());
      }

      return rhs;
    }

    public void DeepCopy(LocalRunnerList rhs)
    {
      this.RanksList = new List<LocalRanking>(rhs.RanksList.Count);
      for (int i = 0; i < rhs.RanksList.Count; ++i)
      {
        this.AddRanks(rhs.GetRanks(i).Clone());
      }
    }
    // ------------------------------------------------------
    // 모든 멤버 속성 JSON String 화 ------------------------
    public string ToJson()
    {
      StringWriter sw = new StringWriter();
      JsonTextWriter jw = new JsonTextWriter(sw);

      jw.WriteStartObject();
      {
        jw.WritePropertyName("RanksList");
        jw.WriteStartArray();

        for (int i = 0; i < RanksList.Count; ++i)
        {
          // Writing the entry's JSON through WriteValue escapes it, so each array element is a
          // JSON string rather than an object.
          jw.WriteValue(this.GetRanks(i).ToJson());
        }
        jw.WriteEndArray();
      }
      jw.WriteEndObject();

      string result = sw.ToString();
      return result;
    }
    // ------------------------------------------------------
    // 모든 멤버 속성 JObject 화 ----------------------------
    public LocalRunnerList FromJson(string json)
    {
      // Results are appended to the existing RanksList without clearing it first; call this on a
      // new instance to get exactly the stored entries.
      JObject jo = JObject.Parse(json);
      {
        JArray ja = jo["RanksList"] as JArray;
        // Without a RanksList array in the input, the list stays as it was.
        if (ja != null)
        {
          int count = ja.Count;
          for (int i = 0; i < count; ++i)
          {
            JToken jt = ja[i];
            this.AddRanks(jt.Type == JTokenType.String ?
              new LocalRanking().FromJson((string)jt) : this.GetRanks(i));
          }
        }
      }

      return this;
    }
    // ------------------------------------------------------
    // Set, Get 함수들 --------------------------------------
    //  원래 카운터는 SetGetRanksCount 로 쓰는게 맞지만 너무 정보가 명확하지 않음
    public int CountRanks { get { return RanksList.Count; } }
    public void AddRanks(LocalRanking rhs) { RanksList.Add(rhs); }
    public LocalRanking GetRanks(int index)
    {
      // Returns null for any index outside 0..Count-1 instead of throwing.
      if (index < 0 || RanksList.Count <= index) return null;
      if (RanksList[index] == null) return null;

      return RanksList[index];
    }
    public void SetRanks(int index, LocalRanking rhs)
    {
      // Leaves the list untouched when the index is out of range, so this cannot add entries; use
      // AddRanks for that.
      if (index < 0 || RanksList.Count <= index) return;
      RanksList[index] = rhs;
    }
    public List<LocalRanking> RanksList { get; private set; }
  }
}

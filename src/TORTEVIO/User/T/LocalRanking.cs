/*
 * Stores one ranking record of rank, ranking type, record time and score, and copies or serializes
 * it. ToJson writes the four fields as a flat JSON object. FromJson reads the same property names
 * back into this instance and returns it, so a call can follow new LocalRanking(). Clone builds a
 * new instance field by field, while DeepCopy overwrites this instance from another.
 */
using System;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Utl;
using TORTEVIO.Ranking;
using TORTEVIO.User.T;

namespace TORTEVIO.User.T
{
  public class LocalRanking
  {
    public LocalRanking()
    {

    }
    // 모든 멤버 속성 복사 --------------------------------
    public LocalRanking Clone()
    {
      LocalRanking rhs = new LocalRanking();

      rhs.SetRank(this.Rank);
      rhs.SetRankingType(this.RankingType);
      rhs.SetRecordTime(this.RecordTime);
      rhs.SetScore(this.Score);

      return rhs;
    }

    public void DeepCopy(LocalRanking rhs)
    {
      this.SetRank(rhs.Rank);
      this.SetRankingType(rhs.RankingType);
      this.SetRecordTime(rhs.RecordTime);
      this.SetScore(rhs.Score);
    }
    // ------------------------------------------------------
    // 모든 멤버 속성 JSON String 화 ------------------------
    public string ToJson()
    {
      StringWriter sw = new StringWriter();
      JsonTextWriter jw = new JsonTextWriter(sw);

      jw.WriteStartObject();
      {
        jw.WritePropertyName("Rank");
        jw.WriteValue(this.Rank);

        jw.WritePropertyName("RankingType");
        jw.WriteValue(this.RankingType);

        jw.WritePropertyName("RecordTime");
        // JsonTextWriter formats the DateTime as an ISO 8601 string by default, which FromJson
        // reads back through its String/Date branch.
        jw.WriteValue(this.RecordTime);

        jw.WritePropertyName("Score");
        jw.WriteValue(this.Score);
      }
      jw.WriteEndObject();

      string result = sw.ToString();
      return result;
    }
    // ------------------------------------------------------
    // 모든 멤버 속성 JObject 화 ----------------------------
    public LocalRanking FromJson(string json)
    {
      // Each field keeps its current value if its token is missing or has the wrong type.
      JObject jo = JObject.Parse(json);
      {
        // The ?? turns a missing key into a null token, so the type checks below can run instead
        // of dereferencing null.
        JToken jt = jo["Rank"] ?? JValue.CreateNull();
        // Both Integer and Float tokens are accepted, so 3 and 3.0 both set Rank to 3.
        this.SetRank((jt.Type == JTokenType.Integer || jt.Type == JTokenType.Float) ?
          (int)jt : this.Rank);
      }
      {
        JToken jt = jo["RankingType"] ?? JValue.CreateNull();
        // The int is cast to RankingType without checking that it names a defined member, so an
        // unlisted number is kept as that numeric value.
        this.SetRankingType((jt.Type == JTokenType.Integer || jt.Type == JTokenType.Float) ?
          (RankingType)(int)jt : this.RankingType);
      }
      {
        // JObject.Parse turns ISO date strings into Date tokens by default, so a value written by
        // ToJson usually arrives as JTokenType.Date.
        JToken jt = jo["RecordTime"] ?? JValue.CreateNull();
        // The time is read back when it is a string or date token; any other token keeps the old
        // value.
        this.SetRecordTime((jt.Type == JTokenType.String || jt.Type == JTokenType.Date) ?
          (System.DateTime)jt : this.RecordTime);
      }
      {
        JToken jt = jo["Score"] ?? JValue.CreateNull();
        this.SetScore((jt.Type == JTokenType.Integer || jt.Type == JTokenType.Float) ?
          (int)jt : this.Score);
      }

      return this;
    }
    // ------------------------------------------------------
    // Set, Get 함수들 --------------------------------------
    public void SetRank(int rhs) { Rank = rhs; }
    public void SetRankingType(RankingType rhs) { RankingType = rhs; }
    public void SetRecordTime(DateTime rhs) { RecordTime = rhs; }
    public void SetScore(int rhs) { Score = rhs; }
    public int Rank { get; private set; }
    public RankingType RankingType { get; private set; }
    public DateTime RecordTime { get; private set; }
    public int Score { get; private set; }
  }
}

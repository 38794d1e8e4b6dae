/*
 * Holds one guardian's progress values and copies them between instances and to and from JSON
 * text. Clone builds a new instance while DeepCopy overwrites an existing one, and both go through
 * the setters field by field, so the skill levels land in the target's own array rather than
 * sharing the source's. ToJson writes every field under its property name, with the skill levels
 * as a seven-element array. FromJson reads the same names back into this instance, keeping the
 * current value wherever a token has an unexpected type.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.IO;

namespace TORTEVIO.Clicker.T
{
	public class Guardian
	{
	    #region Define Properties
	    public int BossKillCount { get; private set; }
	    public int EquipCostume1 { get; private set; }
	    public int HaveCostume1 { get; private set; }
	    public int HaveCostume2 { get; private set; }
	    public bool IsOpen { get; private set; }
	    public int MagicStoneId { get; private set; }
	    public int Rank { get; private set; }
	    public int RebirthExp { get; private set; }
	    public int RebirthLevel { get; private set; }
	    /// <summary>
	    /// Always seven slots, created by the constructor; GetSkillLevel and SetSkillLevel check
	    /// every index against 7 before touching it.
	    /// </summary>
	    public int[] SkillLevelArray { get; private set; }
	    public int SubStoryRead { get; private set; }
	    public int TranscendenceGrade { get; private set; }
	    #endregion

		public Guardian()
		{
		    // The length 7 matches the bound used in every loop and index check below; changing
		    // one without the others would drop or misread skill levels.
		    this.SkillLevelArray = new int[7];
		}

		public Guardian Clone()
		{
			Guardian clone = new Guardian();
			clone.SetBossKillCount(this.BossKillCount);
			clone.SetEquipCostume1(this.EquipCostume1);
			clone.SetHaveCostume1(this.HaveCostume1);
			clone.SetHaveCostume2(this.HaveCostume2);
			clone.SetIsOpen(this.IsOpen);
			clone.SetMagicStoneId(this.MagicStoneId);
			clone.SetRank(this.Rank);
			clone.SetRebirthExp(this.RebirthExp);
			clone.SetRebirthLevel(this.RebirthLevel);
			// Copies element by element so the clone gets values only, not a reference to this
			// instance's array; a later SetSkillLevel on either object leaves the other unchanged.
			for(int i = 0; i < 7; i++) {
				clone.SetSkillLevel(i, this.GetSkillLevel(i));
			}
			clone.SetSubStoryRead(this.SubStoryRead);
			clone.SetTranscendenceGrade(this.TranscendenceGrade);
			return clone;
		}

        /// <summary>
        /// Overwrites every field of this instance with the values from rhs, which must not be
        /// null; unlike Clone, existing references to this object see the new values.
        /// </summary>
        public void DeepCopy(Guardian rhs)
		{
			this.SetBossKillCount(rhs.BossKillCount);
			this.SetEquipCostume1(rhs.EquipCostume1);
			this.SetHaveCostume1(rhs.HaveCostume1);
			this.SetHaveCostume2(rhs.HaveCostume2);
			this.SetIsOpen(rhs.IsOpen);
			this.SetMagicStoneId(rhs.MagicStoneId);
			this.SetRank(rhs.Rank);
			this.SetRebirthExp(rhs.RebirthExp);
			this.SetRebirthLevel(rhs.RebirthLevel);
			for(int i = 0; i < 7; i++) {
				this.SetSkillLevel(i, rhs.GetSkillLevel(i));
			}
			this.SetSubStoryRead(rhs.SubStoryRead);
			this.SetTranscendenceGrade(rhs.TranscendenceGrade);
		}

        /// <summary>
        /// Property order here matches the order FromJson reads them; Guardians embeds the returned
        /// text as a JSON string value.
        /// </summary>
        public string ToJson()
		{
			StringWriter stringW = new StringWriter();
			JsonTextWriter jsonW = new JsonTextWriter(stringW);

			jsonW.WriteStartObject();
			jsonW.WritePropertyName("BossKillCount");
			jsonW.WriteValue(this.BossKillCount);
			jsonW.WritePropertyName("EquipCostume1");
			jsonW.WriteValue(this.EquipCostume1);
			jsonW.WritePropertyName("HaveCostume1");
			jsonW.WriteValue(this.HaveCostume1);
			jsonW.WritePropertyName("HaveCostume2");
			jsonW.WriteValue(this.HaveCostume2);
			jsonW.WritePropertyName("IsOpen");
			jsonW.WriteValue(this.IsOpen);
			jsonW.WritePropertyName("MagicStoneId");
			jsonW.WriteValue(this.MagicStoneId);
			jsonW.WritePropertyName("Rank");
			jsonW.WriteValue(this.Rank);
			jsonW.WritePropertyName("RebirthExp");
			jsonW.WriteValue(this.RebirthExp);
			jsonW.WritePropertyName("RebirthLevel");
			jsonW.WriteValue(this.RebirthLevel);
			jsonW.WritePropertyName("SkillLevelArray");
			// Writes exactly seven numbers, index 0 first, so an element's array position is its
			// skill index.
			jsonW.WriteStartArray();
			for(int i = 0; i < 7; i++) {
				jsonW.WriteValue(this.GetSkillLevel(i));
			}
			jsonW.WriteEndArray();
			jsonW.WritePropertyName("SubStoryRead");
			jsonW.WriteValue(this.SubStoryRead);
			jsonW.WritePropertyName("TranscendenceGrade");
			jsonW.WriteValue(this.TranscendenceGrade);
			jsonW.WriteEndObject();

			return stringW.ToString();
		}

        /// <summary>
        /// Mutates this instance and returns it, so Guardians can parse into its existing slot and
        /// store the same object back.
        /// </summary>
        public Guardian FromJson(string json)
		{
			JObject jObj = JObject.Parse(json);
			JToken bossKillCount = jObj["BossKillCount"];
			// Integer and float tokens are cast to int; a string, null or other token keeps the
			// current value, so "BossKillCount": "5" leaves the count as it was.
			this.SetBossKillCount( bossKillCount.Type == JTokenType.Integer || bossKillCount.Type == JTokenType.Float ? (int)bossKillCount : this.BossKillCount);
			JToken equipCostume1 = jObj["EquipCostume1"];
			this.SetEquipCostume1( equipCostume1.Type == JTokenType.Integer || equipCostume1.Type == JTokenType.Float ? (int)equipCostume1 : this.EquipCostume1);
			JToken haveCostume1 = jObj["HaveCostume1"];
			this.SetHaveCostume1( haveCostume1.Type == JTokenType.Integer || haveCostume1.Type == JTokenType.Float ? (int)haveCostume1 : this.HaveCostume1);
			JToken haveCostume2 = jObj["HaveCostume2"];
			this.SetHaveCostume2( haveCostume2.Type == JTokenType.Integer || haveCostume2.Type == JTokenType.Float ? (int)haveCostume2 : this.HaveCostume2);
			JToken isOpen = jObj["IsOpen"];
			// Only a JSON true or false changes IsOpen; any other token type keeps the current
			// flag.
			this.SetIsOpen( isOpen.Type == JTokenType.Boolean ? (bool)isOpen : this.IsOpen);
			JToken magicStoneId = jObj["MagicStoneId"];
			this.SetMagicStoneId( magicStoneId.Type == JTokenType.Integer || magicStoneId.Type == JTokenType.Float ? (int)magicStoneId : this.MagicStoneId);
			JToken rank = jObj["Rank"];
			this.SetRank( rank.Type == JTokenType.Integer || rank.Type == JTokenType.Float ? (int)rank : this.Rank);
			JToken rebirthExp = jObj["RebirthExp"];
			this.SetRebirthExp( rebirthExp.Type == JTokenType.Integer || rebirthExp.Type == JTokenType.Float ? (int)rebirthExp : this.RebirthExp);
			JToken rebirthLevel = jObj["RebirthLevel"];
			this.SetRebirthLevel( rebirthLevel.Type == JTokenType.Integer || rebirthLevel.Type == JTokenType.Float ? (int)rebirthLevel : this.RebirthLevel);
			JArray skillLevelArray = jObj["SkillLevelArray"] as JArray;
			if(skillLevelArray != null) {
				// Entries past the seventh are ignored, and a shorter array overwrites only its
				// leading slots: [4, 2] sets skills 0 and 1 and leaves 2 through 6 unchanged. If
				// the key is absent or not an array, no skill level changes.
				int length = System.Math.Min(skillLevelArray.Count, 7);
				for(int i = 0; i < length; i++) {
					JToken skillLevel = skillLevelArray[i];
					this.SetSkillLevel(i, skillLevel.Type == JTokenType.Integer || skillLevel.Type == JTokenType.Float ? (int)skillLevel : this.GetSkillLevel(i));
				}
			}
			JToken subStoryRead = jObj["SubStoryRead"];
			this.SetSubStoryRead( subStoryRead.Type == JTokenType.Integer || subStoryRead.Type == JTokenType.Float ? (int)subStoryRead : this.SubStoryRead);
			JToken transcendenceGrade = jObj["TranscendenceGrade"];
			this.SetTranscendenceGrade( transcendenceGrade.Type == JTokenType.Integer || transcendenceGrade.Type == JTokenType.Float ? (int)transcendenceGrade : this.TranscendenceGrade);

			return this;
		}

        public void SetBossKillCount(int rhs)
		{
			this.BossKillCount = rhs;
		}

        public void SetEquipCostume1(int rhs)
		{
			this.EquipCostume1 = rhs;
		}

        public void SetHaveCostume1(int rhs)
		{
			this.HaveCostume1 = rhs;
		}

        public void SetHaveCostume2(int rhs)
		{
			this.HaveCostume2 = rhs;
		}

        public void SetIsOpen(bool rhs)
		{
			this.IsOpen = rhs;
		}

        public void SetMagicStoneId(int rhs)
		{
			this.MagicStoneId = rhs;
		}

        public void SetRank(int rhs)
		{
			this.Rank = rhs;
		}

        public void SetRebirthExp(int rhs)
		{
			this.RebirthExp = rhs;
		}

        public void SetRebirthLevel(int rhs)
		{
			this.RebirthLevel = rhs;
		}

        public int GetSkillLevel(int index)
	    {
			// Out-of-range indexes read as 0 instead of throwing.
			if(index < 0 || index >= 7) {
				return 0;
			}
	        return SkillLevelArray[index];
	    }

        public void SetSkillLevel(int index, int rhs)
		{
			// Out-of-range writes are silently dropped.
			if(index < 0 || index >= 7) {
				return;
			}
			this.SkillLevelArray[index] = rhs;
		}

        public void SetSubStoryRead(int rhs)
		{
			this.SubStoryRead = rhs;
		}

        public void SetTranscendenceGrade(int rhs)
		{
			this.TranscendenceGrade = rhs;
		}

	}
}

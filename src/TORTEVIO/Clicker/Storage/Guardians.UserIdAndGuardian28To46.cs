/*
 * Declares one storage row per user that holds guardian progress as flat integer and boolean
 * columns, keyed by UserId. The guardian number is carried in each property name's suffix.
 * Guardians 29 through 46 each get the same eighteen columns in alphabetical order, while guardian
 * 28 has ten, from RebirthLevel onward. Indexed data is flattened too: the seven skill levels per
 * guardian appear as _N_0 to _N_6. All members are plain auto-properties with nothing computed, so
 * values stay at 0, false and a null UserId until something assigns them.
 */
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using TORTEVIO.Clicker;

namespace TORTEVIO.Clicker.Storage
{
	public partial class Guardians
	{
		/// <summary>
		/// KeyAttribute from DataAnnotations marks UserId as the entity key, so tools that honour
		/// it treat each user id as one distinct row. This class itself does not reject a null or
		/// duplicate id.
		/// </summary>
		[KeyAttribute()]
		public string UserId { get; set; }
		/// <summary>
		/// Guardian 28 columns are rebirth level, seven skill-level slots, sub-story and
		/// transcendence grade, ten values in total.
		/// </summary>
		public int RebirthLevel_28 { get; set; }
		/// <summary>
		/// Skill level slots are indexed 0 to 6 after the guardian suffix, so SkillLevelArray_28_3
		/// is the fourth slot. Code that walks them must stop at 6, because no _7 property exists
		/// for any guardian.
		/// </summary>
		public int SkillLevelArray_28_0 { get; set; }
		public int SkillLevelArray_28_1 { get; set; }
		public int SkillLevelArray_28_2 { get; set; }
		public int SkillLevelArray_28_3 { get; set; }
		public int SkillLevelArray_28_4 { get; set; }
		public int SkillLevelArray_28_5 { get; set; }
		public int SkillLevelArray_28_6 { get; set; }
		/// <summary>
		/// SubStoryRead is an int rather than a bool, so it can hold values other than 0 and 1, and
		/// nothing here limits it.
		/// </summary>
		public int SubStoryRead_28 { get; set; }
		public int TranscendenceGrade_28 { get; set; }
		/// <summary>
		/// Guardian 29 opens the full eighteen-column layout that repeats unchanged through
		/// guardian 46. The columns are kill count, one equipped and two owned costume values, open
		/// flag, magic stone, rank, rebirth exp and level, seven skill slots, sub-story and
		/// transcendence.
		/// </summary>
		public int BossKillCount_29 { get; set; }
		public int EquipCostume1_29 { get; set; }
		public int HaveCostume1_29 { get; set; }
		public int HaveCostume2_29 { get; set; }
		/// <summary>
		/// IsOpen is the only bool in each block, so a new instance reports every guardian from 29
		/// to 46 as not open until it is set.
		/// </summary>
		public bool IsOpen_29 { get; set; }
		public int MagicStoneId_29 { get; set; }
		public int Rank_29 { get; set; }
		public int RebirthExp_29 { get; set; }
		public int RebirthLevel_29 { get; set; }
		public int SkillLevelArray_29_0 { get; set; }
		public int SkillLevelArray_29_1 { get; set; }
		public int SkillLevelArray_29_2 { get; set; }
		public int SkillLevelArray_29_3 { get; set; }
		public int SkillLevelArray_29_4 { get; set; }
		public int SkillLevelArray_29_5 { get; set; }
		public int SkillLevelArray_29_6 { get; set; }
		public int SubStoryRead_29 { get; set; }
		public int TranscendenceGrade_29 { get; set; }
		/// <summary>
		/// Guardian 30 block, with the same column set as 29, so a guardian's property names are
		/// the column prefix plus _30.
		/// </summary>
		public int BossKillCount_30 { get; set; }
		public int EquipCostume1_30 { get; set; }
		public int HaveCostume1_30 { get; set; }
		public int HaveCostume2_30 { get; set; }
		public bool IsOpen_30 { get; set; }
		public int MagicStoneId_30 { get; set; }
		public int Rank_30 { get; set; }
		public int RebirthExp_30 { get; set; }
		public int RebirthLevel_30 { get; set; }
		/// <summary>
		/// Seven skill slots again, _30_0 through _30_6. With seven slots per guardian, the class
		/// holds 126 slots for guardians 29 to 46 plus 7 for guardian 28.
		/// </summary>
		public int SkillLevelArray_30_0 { get; set; }
		public int SkillLevelArray_30_1 { get; set; }
		public int SkillLevelArray_30_2 { get; set; }
		public int SkillLevelArray_30_3 { get; set; }
		public int SkillLevelArray_30_4 { get; set; }
		public int SkillLevelArray_30_5 { get; set; }
		public int SkillLevelArray_30_6 { get; set; }
		public int SubStoryRead_30 { get; set; }
		public int TranscendenceGrade_30 { get; set; }
		/// <summary>
		/// Guardian 31 block. BossKillCount is a signed int, so it tops out at 2147483647 and wraps
		/// negative under default unchecked arithmetic if incremented further.
		/// </summary>
		public int BossKillCount_31 { get; set; }
		public int EquipCostume1_31 { get; set; }
		public int HaveCostume1_31 { get; set; }
		public int HaveCostume2_31 { get; set; }
		public bool IsOpen_31 { get; set; }
		public int MagicStoneId_31 { get; set; }
		public int Rank_31 { get; set; }
		public int RebirthExp_31 { get; set; }
		public int RebirthLevel_31 { get; set; }
		public int SkillLevelArray_31_0 { get; set; }
		public int SkillLevelArray_31_1 { get; set; }
		public int SkillLevelArray_31_2 { get; set; }
		public int SkillLevelArray_31_3 { get; set; }
		public int SkillLevelArray_31_4 { get; set; }
		public int SkillLevelArray_31_5 { get; set; }
		public int SkillLevelArray_31_6 { get; set; }
		public int SubStoryRead_31 { get; set; }
		public int TranscendenceGrade_31 { get; set; }
		/// <summary>
		/// Guardian 32 block. EquipCostume1 is a single column while HaveCostume1 and HaveCostume2
		/// are two, so equipped and owned costume values are not paired one-to-one.
		/// </summary>
		public int BossKillCount_32 { get; set; }
		public int EquipCostume1_32 { get; set; }
		public int HaveCostume1_32 { get; set; }
		public int HaveCostume2_32 { get; set; }
		public bool IsOpen_32 { get; set; }
		/// <summary>
		/// MagicStoneId is a plain integer whose default is also 0, so an unset stone and a stone
		/// stored as 0 cannot be told apart here.
		/// </summary>
		public int MagicStoneId_32 { get; set; }
		public int Rank_32 { get; set; }
		public int RebirthExp_32 { get; set; }
		public int RebirthLevel_32 { get; set; }
		public int SkillLevelArray_32_0 { get; set; }
		public int SkillLevelArray_32_1 { get; set; }
		public int SkillLevelArray_32_2 { get; set; }
		public int SkillLevelArray_32_3 { get; set; }
		public int SkillLevelArray_32_4 { get; set; }
		public int SkillLevelArray_32_5 { get; set; }
		public int SkillLevelArray_32_6 { get; set; }
		public int SubStoryRead_32 { get; set; }
		public int TranscendenceGrade_32 { get; set; }
		/// <summary>
		/// Guardian 33 block, with the same eighteen columns. Rank, RebirthExp and RebirthLevel are
		/// independent properties, and changing one never updates another in this class.
		/// </summary>
		public int BossKillCount_33 { get; set; }
		public int EquipCostume1_33 { get; set; }
		public int HaveCostume1_33 { get; set; }
		public int HaveCostume2_33 { get; set; }
		public bool IsOpen_33 { get; set; }
		public int MagicStoneId_33 { get; set; }
		public int Rank_33 { get; set; }
		public int RebirthExp_33 { get; set; }
		public int RebirthLevel_33 { get; set; }
		public int SkillLevelArray_33_0 { get; set; }
		public int SkillLevelArray_33_1 { get; set; }
		public int SkillLevelArray_33_2 { get; set; }
		public int SkillLevelArray_33_3 { get; set; }
		public int SkillLevelArray_33_4 { get; set; }
		public int SkillLevelArray_33_5 { get; set; }
		public int SkillLevelArray_33_6 { get; set; }
		public int SubStoryRead_33 { get; set; }
		public int TranscendenceGrade_33 { get; set; }
		/// <summary>
		/// Guardian 34 block. TranscendenceGrade is a plain int, so any value, negative ones
		/// included, can be stored without error.
		/// </summary>
		public int BossKillCount_34 { get; set; }
		public int EquipCostume1_34 { get; set; }
		public int HaveCostume1_34 { get; set; }
		public int HaveCostume2_34 { get; set; }
		public bool IsOpen_34 { get; set; }
		public int MagicStoneId_34 { get; set; }
		public int Rank_34 { get; set; }
		public int RebirthExp_34 { get; set; }
		public int RebirthLevel_34 { get; set; }
		public int SkillLevelArray_34_0 { get; set; }
		public int SkillLevelArray_34_1 { get; set; }
		public int SkillLevelArray_34_2 { get; set; }
		public int SkillLevelArray_34_3 { get; set; }
		public int SkillLevelArray_34_4 { get; set; }
		public int SkillLevelArray_34_5 { get; set; }
		public int SkillLevelArray_34_6 { get; set; }
		public int SubStoryRead_34 { get; set; }
		public int TranscendenceGrade_34 { get; set; }
		/// <summary>
		/// Guardian 35 block. Every property has a public getter and setter, so any caller can
		/// write any column of any guardian independently.
		/// </summary>
		public int BossKillCount_35 { get; set; }
		public int EquipCostume1_35 { get; set; }
		public int HaveCostume1_35 { get; set; }
		public int HaveCostume2_35 { get; set; }
		public bool IsOpen_35 { get; set; }
		public int MagicStoneId_35 { get; set; }
		public int Rank_35 { get; set; }
		public int RebirthExp_35 { get; set; }
		public int RebirthLevel_35 { get; set; }
		public int SkillLevelArray_35_0 { get; set; }
		public int SkillLevelArray_35_1 { get; set; }
		public int SkillLevelArray_35_2 { get; set; }
		public int SkillLevelArray_35_3 { get; set; }
		public int SkillLevelArray_35_4 { get; set; }
		public int SkillLevelArray_35_5 { get; set; }
		public int SkillLevelArray_35_6 { get; set; }
		public int SubStoryRead_35 { get; set; }
		public int TranscendenceGrade_35 { get; set; }
		/// <summary>
		/// Guardian 36 block. Because each guardian is spelled out as separate properties, adding a
		/// column to the layout means adding it in every block from 29 to 46, which is eighteen
		/// edits.
		/// </summary>
		public int BossKillCount_36 { get; set; }
		public int EquipCostume1_36 { get; set; }
		public int HaveCostume1_36 { get; set; }
		public int HaveCostume2_36 { get; set; }
		public bool IsOpen_36 { get; set; }
		public int MagicStoneId_36 { get; set; }
		public int Rank_36 { get; set; }
		public int RebirthExp_36 { get; set; }
		public int RebirthLevel_36 { get; set; }
		public int SkillLevelArray_36_0 { get; set; }
		public int SkillLevelArray_36_1 { get; set; }
		public int SkillLevelArray_36_2 { get; set; }
		public int SkillLevelArray_36_3 { get; set; }
		public int SkillLevelArray_36_4 { get; set; }
		public int SkillLevelArray_36_5 { get; set; }
		public int SkillLevelArray_36_6 { get; set; }
		public int SubStoryRead_36 { get; set; }
		public int TranscendenceGrade_36 { get; set; }
		/// <summary>
		/// Guardian 37 block. The alphabetical order that every block keeps is why IsOpen sits
		/// between the costume columns and the stone column.
		/// </summary>
		public int BossKillCount_37 { get; set; }
		public int EquipCostume1_37 { get; set; }
		public int HaveCostume1_37 { get; set; }
		public int HaveCostume2_37 { get; set; }
		public bool IsOpen_37 { get; set; }
		public int MagicStoneId_37 { get; set; }
		public int Rank_37 { get; set; }
		public int RebirthExp_37 { get; set; }
		public int RebirthLevel_37 { get; set; }
		public int SkillLevelArray_37_0 { get; set; }
		public int SkillLevelArray_37_1 { get; set; }
		public int SkillLevelArray_37_2 { get; set; }
		public int SkillLevelArray_37_3 { get; set; }
		public int SkillLevelArray_37_4 { get; set; }
		public int SkillLevelArray_37_5 { get; set; }
		public int SkillLevelArray_37_6 { get; set; }
		public int SubStoryRead_37 { get; set; }
		public int TranscendenceGrade_37 { get; set; }
		/// <summary>
		/// Guardian 38 block, with a layout identical to the others: eighteen columns.
		/// </summary>
		public int BossKillCount_38 { get; set; }
		public int EquipCostume1_38 { get; set; }
		public int HaveCostume1_38 { get; set; }
		public int HaveCostume2_38 { get; set; }
		public bool IsOpen_38 { get; set; }
		public int MagicStoneId_38 { get; set; }
		public int Rank_38 { get; set; }
		public int RebirthExp_38 { get; set; }
		public int RebirthLevel_38 { get; set; }
		/// <summary>
		/// Slot _38_0 is the first skill slot, because slot counting starts at 0.
		/// </summary>
		public int SkillLevelArray_38_0 { get; set; }
		public int SkillLevelArray_38_1 { get; set; }
		public int SkillLevelArray_38_2 { get; set; }
		public int SkillLevelArray_38_3 { get; set; }
		public int SkillLevelArray_38_4 { get; set; }
		public int SkillLevelArray_38_5 { get; set; }
		public int SkillLevelArray_38_6 { get; set; }
		public int SubStoryRead_38 { get; set; }
		public int TranscendenceGrade_38 { get; set; }
		/// <summary>
		/// Guardian 39 block, eighteen columns, all zero or false on a new instance.
		/// </summary>
		public int BossKillCount_39 { get; set; }
		public int EquipCostume1_39 { get; set; }
		public int HaveCostume1_39 { get; set; }
		public int HaveCostume2_39 { get; set; }
		public bool IsOpen_39 { get; set; }
		public int MagicStoneId_39 { get; set; }
		public int Rank_39 { get; set; }
		public int RebirthExp_39 { get; set; }
		public int RebirthLevel_39 { get; set; }
		public int SkillLevelArray_39_0 { get; set; }
		public int SkillLevelArray_39_1 { get; set; }
		public int SkillLevelArray_39_2 { get; set; }
		public int SkillLevelArray_39_3 { get; set; }
		public int SkillLevelArray_39_4 { get; set; }
		public int SkillLevelArray_39_5 { get; set; }
		public int SkillLevelArray_39_6 { get; set; }
		public int SubStoryRead_39 { get; set; }
		public int TranscendenceGrade_39 { get; set; }
		/// <summary>
		/// Guardian 40 block. Its last skill slot, for example, is SkillLevelArray_40_6, the
		/// seventh.
		/// </summary>
		public int BossKillCount_40 { get; set; }
		public int EquipCostume1_40 { get; set; }
		public int HaveCostume1_40 { get; set; }
		public int HaveCostume2_40 { get; set; }
		public bool IsOpen_40 { get; set; }
		public int MagicStoneId_40 { get; set; }
		public int Rank_40 { get; set; }
		public int RebirthExp_40 { get; set; }
		public int RebirthLevel_40 { get; set; }
		public int SkillLevelArray_40_0 { get; set; }
		public int SkillLevelArray_40_1 { get; set; }
		public int SkillLevelArray_40_2 { get; set; }
		public int SkillLevelArray_40_3 { get; set; }
		public int SkillLevelArray_40_4 { get; set; }
		public int SkillLevelArray_40_5 { get; set; }
		public int SkillLevelArray_40_6 { get; set; }
		public int SubStoryRead_40 { get; set; }
		public int TranscendenceGrade_40 { get; set; }
		/// <summary>
		/// Guardian 41 block, with the same ordering from BossKillCount to TranscendenceGrade.
		/// </summary>
		public int BossKillCount_41 { get; set; }
		public int EquipCostume1_41 { get; set; }
		public int HaveCostume1_41 { get; set; }
		public int HaveCostume2_41 { get; set; }
		public bool IsOpen_41 { get; set; }
		public int MagicStoneId_41 { get; set; }
		public int Rank_41 { get; set; }
		public int RebirthExp_41 { get; set; }
		public int RebirthLevel_41 { get; set; }
		public int SkillLevelArray_41_0 { get; set; }
		public int SkillLevelArray_41_1 { get; set; }
		public int SkillLevelArray_41_2 { get; set; }
		public int SkillLevelArray_41_3 { get; set; }
		public int SkillLevelArray_41_4 { get; set; }
		public int SkillLevelArray_41_5 { get; set; }
		public int SkillLevelArray_41_6 { get; set; }
		public int SubStoryRead_41 { get; set; }
		public int TranscendenceGrade_41 { get; set; }
		/// <summary>
		/// Guardian 42 block. RebirthExp columns exist for guardians 29 onward, while guardian 28
		/// has only RebirthLevel_28 in this class.
		/// </summary>
		public int BossKillCount_42 { get; set; }
		public int EquipCostume1_42 { get; set; }
		public int HaveCostume1_42 { get; set; }
		public int HaveCostume2_42 { get; set; }
		public bool IsOpen_42 { get; set; }
		public int MagicStoneId_42 { get; set; }
		public int Rank_42 { get; set; }
		public int RebirthExp_42 { get; set; }
		public int RebirthLevel_42 { get; set; }
		public int SkillLevelArray_42_0 { get; set; }
		public int SkillLevelArray_42_1 { get; set; }
		public int SkillLevelArray_42_2 { get; set; }
		public int SkillLevelArray_42_3 { get; set; }
		public int SkillLevelArray_42_4 { get; set; }
		public int SkillLevelArray_42_5 { get; set; }
		public int SkillLevelArray_42_6 { get; set; }
		public int SubStoryRead_42 { get; set; }
		public int TranscendenceGrade_42 { get; set; }
		/// <summary>
		/// Guardian 43 block, eighteen columns.
		/// </summary>
		public int BossKillCount_43 { get; set; }
		public int EquipCostume1_43 { get; set; }
		public int HaveCostume1_43 { get; set; }
		public int HaveCostume2_43 { get; set; }
		public bool IsOpen_43 { get; set; }
		public int MagicStoneId_43 { get; set; }
		public int Rank_43 { get; set; }
		public int RebirthExp_43 { get; set; }
		public int RebirthLevel_43 { get; set; }
		public int SkillLevelArray_43_0 { get; set; }
		public int SkillLevelArray_43_1 { get; set; }
		public int SkillLevelArray_43_2 { get; set; }
		public int SkillLevelArray_43_3 { get; set; }
		public int SkillLevelArray_43_4 { get; set; }
		public int SkillLevelArray_43_5 { get; set; }
		public int SkillLevelArray_43_6 { get; set; }
		public int SubStoryRead_43 { get; set; }
		public int TranscendenceGrade_43 { get; set; }
		/// <summary>
		/// Guardian 44 block, eighteen columns.
		/// </summary>
		public int BossKillCount_44 { get; set; }
		public int EquipCostume1_44 { get; set; }
		public int HaveCostume1_44 { get; set; }
		public int HaveCostume2_44 { get; set; }
		public bool IsOpen_44 { get; set; }
		public int MagicStoneId_44 { get; set; }
		public int Rank_44 { get; set; }
		public int RebirthExp_44 { get; set; }
		public int RebirthLevel_44 { get; set; }
		public int SkillLevelArray_44_0 { get; set; }
		public int SkillLevelArray_44_1 { get; set; }
		public int SkillLevelArray_44_2 { get; set; }
		public int SkillLevelArray_44_3 { get; set; }
		public int SkillLevelArray_44_4 { get; set; }
		public int SkillLevelArray_44_5 { get; set; }
		public int SkillLevelArray_44_6 { get; set; }
		public int SubStoryRead_44 { get; set; }
		public int TranscendenceGrade_44 { get; set; }
		/// <summary>
		/// Guardian 45 block, eighteen columns.
		/// </summary>
		public int BossKillCount_45 { get; set; }
		public int EquipCostume1_45 { get; set; }
		public int HaveCostume1_45 { get; set; }
		public int HaveCostume2_45 { get; set; }
		public bool IsOpen_45 { get; set; }
		public int MagicStoneId_45 { get; set; }
		public int Rank_45 { get; set; }
		public int RebirthExp_45 { get; set; }
		public int RebirthLevel_45 { get; set; }
		public int SkillLevelArray_45_0 { get; set; }
		public int SkillLevelArray_45_1 { get; set; }
		public int SkillLevelArray_45_2 { get; set; }
		public int SkillLevelArray_45_3 { get; set; }
		public int SkillLevelArray_45_4 { get; set; }
		public int SkillLevelArray_45_5 { get; set; }
		public int SkillLevelArray_45_6 { get; set; }
		public int SubStoryRead_45 { get; set; }
		public int TranscendenceGrade_45 { get; set; }
		/// <summary>
		/// Guardian 46 block, the last in this class. 46 is also the highest value Enum.IsValid
		/// accepts for K.Guardian, whose loop stops before 47.
		/// </summary>
		public int BossKillCount_46 { get; set; }
		public int EquipCostume1_46 { get; set; }
		public int HaveCostume1_46 { get; set; }
		public int HaveCostume2_46 { get; set; }
		public bool IsOpen_46 { get; set; }
		public int MagicStoneId_46 { get; set; }
		public int Rank_46 { get; set; }
		public int RebirthExp_46 { get; set; }
		public int RebirthLevel_46 { get; set; }
		public int SkillLevelArray_46_0 { get; set; }
		public int SkillLevelArray_46_1 { get; set; }
		public int SkillLevelArray_46_2 { get; set; }
		public int SkillLevelArray_46_3 { get; set; }
		public int SkillLevelArray_46_4 { get; set; }
		public int SkillLevelArray_46_5 { get; set; }
		public int SkillLevelArray_46_6 { get; set; }
		public int SubStoryRead_46 { get; set; }
		/// <summary>
		/// This is the last column. Counting UserId, 10 columns for guardian 28 and 18 for each of
		/// guardians 29 to 46, the class declares 335 properties.
		/// </summary>
		public int TranscendenceGrade_46 { get; set; }
	}
};

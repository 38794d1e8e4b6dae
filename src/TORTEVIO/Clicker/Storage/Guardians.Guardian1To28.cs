/*
 * Holds progress values for numbered guardian slots as flat public auto-properties on part of the
 * Guardians class, with one block of properties per slot suffix from 1 to 28 rather than a
 * collection. Within a block the order is boss kill count, one equipped and two owned costume
 * values, an open flag, magic stone id, rank, rebirth experience and level, seven skill levels
 * indexed 0 to 6, a sub-story value and a transcendence grade. No logic, validation or initializer
 * appears here: each property is a plain getter and setter over its own backing field. Callers
 * pick slot and field by choosing the property name, and any consistency between values is theirs
 * to keep.
 */
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace TORTEVIO.Clicker.Storage
{
	public partial class Guardians
	{
		/// <summary>
		/// The slot 1 block starts here, and later suffixes repeat the same member order. For slots
		/// 1 to 27 a block holds 18 properties, 17 int and one bool, so each slot's BossKillCount
		/// comes 18 declarations after the previous slot's. The suffix is one-based, and there is
		/// no slot 0.
		/// </summary>
		public int BossKillCount_1{ get; set; }
		/// <summary>
		/// EquipCostume1_1 and the two HaveCostume values are separate ints with no tie between
		/// them in this code. Setting the equipped value neither checks nor changes either owned
		/// value, and any int, negative values included, is stored as given.
		/// </summary>
		public int EquipCostume1_1{ get; set; }
		/// <summary>
		/// In HaveCostume1_1 and HaveCostume2_1 the number inside the name stays 1 or 2 while the
		/// suffix after the underscore is the slot, so HaveCostume2_7 is the second of these for
		/// slot 7.
		/// </summary>
		public int HaveCostume1_1{ get; set; }
		public int HaveCostume2_1{ get; set; }
		/// <summary>
		/// IsOpen_1 is the only bool in a slot block. With no initializer here, it reads false on a
		/// new instance unless other code sets it. If Newtonsoft.Json with default settings reads
		/// back saved data that lacks this key, the property keeps that false, just as the ints
		/// keep 0.
		/// </summary>
		public bool IsOpen_1 { get; set; }
		/// <summary>
		/// MagicStoneId_1 is a plain int with no range check, and this code gives its default 0 no
		/// special meaning.
		/// </summary>
		public int MagicStoneId_1 { get; set; }
		public int Rank_1 { get; set; }
		/// <summary>
		/// RebirthExp_1 and RebirthLevel_1 are stored independently. Nothing here derives the level
		/// from the experience or resets the experience on a level change, so code that raises one
		/// must update the other itself. Both are int: adding 1 to 2147483647 wraps to -2147483648
		/// unless the calling code runs in a checked context.
		/// </summary>
		public int RebirthExp_1 { get; set; }
		public int RebirthLevel_1 { get; set; }
		/// <summary>
		/// The seven SkillLevelArray_1_k properties flatten a seven-element array for slot 1. The
		/// first number is the one-based slot and the second is the zero-based skill index. For
		/// example, position 4 of slot 3's array maps to SkillLevelArray_3_4, and position 0 of
		/// slot 1's maps to this property.
		/// </summary>
		public int SkillLevelArray_1_0 { get; set; }
		public int SkillLevelArray_1_1 { get; set; }
		public int SkillLevelArray_1_2 { get; set; }
		public int SkillLevelArray_1_3 { get; set; }
		public int SkillLevelArray_1_4 { get; set; }
		public int SkillLevelArray_1_5 { get; set; }
		/// <summary>
		/// Index 6 is the last skill index in a block, so a loop copying an array into these
		/// properties runs k from 0 to 6 inclusive. There is no SkillLevelArray_1_7 to receive an
		/// eighth entry.
		/// </summary>
		public int SkillLevelArray_1_6 { get; set; }
		/// <summary>
		/// SubStoryRead_1 is an int rather than a bool, so it can hold more than two states, and
		/// this code places no limit on its value.
		/// </summary>
		public int SubStoryRead_1 { get; set; }
		/// <summary>
		/// TranscendenceGrade_1 closes the slot 1 block. The next declaration starts slot 2 with
		/// the same names in the same order, changing only the suffix.
		/// </summary>
		public int TranscendenceGrade_1 { get; set; }
		/// <summary>
		/// Slot 2 mirrors slot 1 property by property. Because each value has its own name,
		/// reaching a field from a computed slot number needs either a switch over the names or
		/// reflection. For example, GetProperty("Rank_" + 2) returns Rank_2, and a composed name
		/// that matches no property returns null.
		/// </summary>
		public int BossKillCount_2{ get; set; }
		public int EquipCostume1_2{ get; set; }
		public int HaveCostume1_2{ get; set; }
		public int HaveCostume2_2{ get; set; }
		public bool IsOpen_2 { get; set; }
		public int MagicStoneId_2 { get; set; }
		public int Rank_2 { get; set; }
		public int RebirthExp_2 { get; set; }
		public int RebirthLevel_2 { get; set; }
		public int SkillLevelArray_2_0 { get; set; }
		public int SkillLevelArray_2_1 { get; set; }
		public int SkillLevelArray_2_2 { get; set; }
		public int SkillLevelArray_2_3 { get; set; }
		public int SkillLevelArray_2_4 { get; set; }
		public int SkillLevelArray_2_5 { get; set; }
		public int SkillLevelArray_2_6 { get; set; }
		public int SubStoryRead_2 { get; set; }
		public int TranscendenceGrade_2 { get; set; }
		public int BossKillCount_3{ get; set; }
		public int EquipCostume1_3{ get; set; }
		public int HaveCostume1_3{ get; set; }
		public int HaveCostume2_3{ get; set; }
		public bool IsOpen_3 { get; set; }
		public int MagicStoneId_3 { get; set; }
		public int Rank_3 { get; set; }
		public int RebirthExp_3 { get; set; }
		public int RebirthLevel_3 { get; set; }
		public int SkillLevelArray_3_0 { get; set; }
		public int SkillLevelArray_3_1 { get; set; }
		public int SkillLevelArray_3_2 { get; set; }
		public int SkillLevelArray_3_3 { get; set; }
		public int SkillLevelArray_3_4 { get; set; }
		public int SkillLevelArray_3_5 { get; set; }
		public int SkillLevelArray_3_6 { get; set; }
		public int SubStoryRead_3 { get; set; }
		public int TranscendenceGrade_3 { get; set; }
		/// <summary>
		/// Type.GetProperties does not guarantee declaration order. Code that walks these blocks by
		/// reflection should therefore select properties by exact name, not by their position in
		/// the returned array.
		/// </summary>
		public int BossKillCount_4{ get; set; }
		public int EquipCostume1_4{ get; set; }
		public int HaveCostume1_4{ get; set; }
		public int HaveCostume2_4{ get; set; }
		public bool IsOpen_4 { get; set; }
		public int MagicStoneId_4 { get; set; }
		public int Rank_4 { get; set; }
		public int RebirthExp_4 { get; set; }
		public int RebirthLevel_4 { get; set; }
		public int SkillLevelArray_4_0 { get; set; }
		public int SkillLevelArray_4_1 { get; set; }
		public int SkillLevelArray_4_2 { get; set; }
		public int SkillLevelArray_4_3 { get; set; }
		public int SkillLevelArray_4_4 { get; set; }
		public int SkillLevelArray_4_5 { get; set; }
		public int SkillLevelArray_4_6 { get; set; }
		public int SubStoryRead_4 { get; set; }
		public int TranscendenceGrade_4 { get; set; }
		public int BossKillCount_5{ get; set; }
		public int EquipCostume1_5{ get; set; }
		public int HaveCostume1_5{ get; set; }
		public int HaveCostume2_5{ get; set; }
		public bool IsOpen_5 { get; set; }
		public int MagicStoneId_5 { get; set; }
		public int Rank_5 { get; set; }
		public int RebirthExp_5 { get; set; }
		public int RebirthLevel_5 { get; set; }
		public int SkillLevelArray_5_0 { get; set; }
		public int SkillLevelArray_5_1 { get; set; }
		public int SkillLevelArray_5_2 { get; set; }
		public int SkillLevelArray_5_3 { get; set; }
		public int SkillLevelArray_5_4 { get; set; }
		public int SkillLevelArray_5_5 { get; set; }
		public int SkillLevelArray_5_6 { get; set; }
		public int SubStoryRead_5 { get; set; }
		public int TranscendenceGrade_5 { get; set; }
		public int BossKillCount_6{ get; set; }
		public int EquipCostume1_6{ get; set; }
		public int HaveCostume1_6{ get; set; }
		public int HaveCostume2_6{ get; set; }
		public bool IsOpen_6 { get; set; }
		public int MagicStoneId_6 { get; set; }
		public int Rank_6 { get; set; }
		public int RebirthExp_6 { get; set; }
		public int RebirthLevel_6 { get; set; }
		public int SkillLevelArray_6_0 { get; set; }
		public int SkillLevelArray_6_1 { get; set; }
		public int SkillLevelArray_6_2 { get; set; }
		public int SkillLevelArray_6_3 { get; set; }
		public int SkillLevelArray_6_4 { get; set; }
		public int SkillLevelArray_6_5 { get; set; }
		public int SkillLevelArray_6_6 { get; set; }
		public int SubStoryRead_6 { get; set; }
		public int TranscendenceGrade_6 { get; set; }
		public int BossKillCount_7{ get; set; }
		public int EquipCostume1_7{ get; set; }
		public int HaveCostume1_7{ get; set; }
		public int HaveCostume2_7{ get; set; }
		public bool IsOpen_7 { get; set; }
		public int MagicStoneId_7 { get; set; }
		public int Rank_7 { get; set; }
		public int RebirthExp_7 { get; set; }
		public int RebirthLevel_7 { get; set; }
		public int SkillLevelArray_7_0 { get; set; }
		public int SkillLevelArray_7_1 { get; set; }
		public int SkillLevelArray_7_2 { get; set; }
		public int SkillLevelArray_7_3 { get; set; }
		public int SkillLevelArray_7_4 { get; set; }
		public int SkillLevelArray_7_5 { get; set; }
		public int SkillLevelArray_7_6 { get; set; }
		public int SubStoryRead_7 { get; set; }
		public int TranscendenceGrade_7 { get; set; }
		/// <summary>
		/// If Newtonsoft.Json or XmlSerializer writes this class without attributes or a naming
		/// policy, each property name, such as Rank_8, becomes the key or element name. Renaming or
		/// removing a property then changes what stored data maps onto, and both libraries by
		/// default skip a stored value whose name no longer matches.
		/// </summary>
		public int BossKillCount_8{ get; set; }
		public int EquipCostume1_8{ get; set; }
		public int HaveCostume1_8{ get; set; }
		public int HaveCostume2_8{ get; set; }
		public bool IsOpen_8 { get; set; }
		public int MagicStoneId_8 { get; set; }
		public int Rank_8 { get; set; }
		public int RebirthExp_8 { get; set; }
		public int RebirthLevel_8 { get; set; }
		public int SkillLevelArray_8_0 { get; set; }
		public int SkillLevelArray_8_1 { get; set; }
		public int SkillLevelArray_8_2 { get; set; }
		public int SkillLevelArray_8_3 { get; set; }
		public int SkillLevelArray_8_4 { get; set; }
		public int SkillLevelArray_8_5 { get; set; }
		public int SkillLevelArray_8_6 { get; set; }
		public int SubStoryRead_8 { get; set; }
		public int TranscendenceGrade_8 { get; set; }
		public int BossKillCount_9{ get; set; }
		public int EquipCostume1_9{ get; set; }
		public int HaveCostume1_9{ get; set; }
		public int HaveCostume2_9{ get; set; }
		public bool IsOpen_9 { get; set; }
		public int MagicStoneId_9 { get; set; }
		public int Rank_9 { get; set; }
		public int RebirthExp_9 { get; set; }
		public int RebirthLevel_9 { get; set; }
		public int SkillLevelArray_9_0 { get; set; }
		public int SkillLevelArray_9_1 { get; set; }
		public int SkillLevelArray_9_2 { get; set; }
		public int SkillLevelArray_9_3 { get; set; }
		public int SkillLevelArray_9_4 { get; set; }
		public int SkillLevelArray_9_5 { get; set; }
		public int SkillLevelArray_9_6 { get; set; }
		public int SubStoryRead_9 { get; set; }
		public int TranscendenceGrade_9 { get; set; }
		/// <summary>
		/// Slot 10 is the first two-digit suffix, so prefix tests on names now overlap. "Rank_1" is
		/// a prefix of Rank_1 and of Rank_10 through Rank_19, while "SkillLevelArray_1_" does not
		/// match SkillLevelArray_10_0. Exact names are needed to tell the slots apart.
		/// </summary>
		public int BossKillCount_10{ get; set; }
		public int EquipCostume1_10{ get; set; }
		public int HaveCostume1_10{ get; set; }
		public int HaveCostume2_10{ get; set; }
		public bool IsOpen_10 { get; set; }
		public int MagicStoneId_10 { get; set; }
		public int Rank_10 { get; set; }
		public int RebirthExp_10 { get; set; }
		public int RebirthLevel_10 { get; set; }
		/// <summary>
		/// Splitting SkillLevelArray_10_3 on underscores gives SkillLevelArray, 10 and 3, which are
		/// the name, the slot and the skill index. Names without a skill index, such as
		/// RebirthExp_10, split into only two parts, so a parser must handle both shapes.
		/// </summary>
		public int SkillLevelArray_10_0 { get; set; }
		public int SkillLevelArray_10_1 { get; set; }
		public int SkillLevelArray_10_2 { get; set; }
		public int SkillLevelArray_10_3 { get; set; }
		public int SkillLevelArray_10_4 { get; set; }
		public int SkillLevelArray_10_5 { get; set; }
		public int SkillLevelArray_10_6 { get; set; }
		public int SubStoryRead_10 { get; set; }
		public int TranscendenceGrade_10 { get; set; }
		public int BossKillCount_11{ get; set; }
		public int EquipCostume1_11{ get; set; }
		public int HaveCostume1_11{ get; set; }
		public int HaveCostume2_11{ get; set; }
		public bool IsOpen_11 { get; set; }
		public int MagicStoneId_11 { get; set; }
		public int Rank_11 { get; set; }
		public int RebirthExp_11 { get; set; }
		public int RebirthLevel_11 { get; set; }
		public int SkillLevelArray_11_0 { get; set; }
		public int SkillLevelArray_11_1 { get; set; }
		public int SkillLevelArray_11_2 { get; set; }
		public int SkillLevelArray_11_3 { get; set; }
		public int SkillLevelArray_11_4 { get; set; }
		public int SkillLevelArray_11_5 { get; set; }
		public int SkillLevelArray_11_6 { get; set; }
		public int SubStoryRead_11 { get; set; }
		public int TranscendenceGrade_11 { get; set; }
		public int BossKillCount_12{ get; set; }
		public int EquipCostume1_12{ get; set; }
		public int HaveCostume1_12{ get; set; }
		public int HaveCostume2_12{ get; set; }
		public bool IsOpen_12 { get; set; }
		public int MagicStoneId_12 { get; set; }
		public int Rank_12 { get; set; }
		public int RebirthExp_12 { get; set; }
		public int RebirthLevel_12 { get; set; }
		public int SkillLevelArray_12_0 { get; set; }
		public int SkillLevelArray_12_1 { get; set; }
		public int SkillLevelArray_12_2 { get; set; }
		public int SkillLevelArray_12_3 { get; set; }
		public int SkillLevelArray_12_4 { get; set; }
		public int SkillLevelArray_12_5 { get; set; }
		public int SkillLevelArray_12_6 { get; set; }
		public int SubStoryRead_12 { get; set; }
		public int TranscendenceGrade_12 { get; set; }
		public int BossKillCount_13{ get; set; }
		public int EquipCostume1_13{ get; set; }
		public int HaveCostume1_13{ get; set; }
		public int HaveCostume2_13{ get; set; }
		public bool IsOpen_13 { get; set; }
		public int MagicStoneId_13 { get; set; }
		public int Rank_13 { get; set; }
		public int RebirthExp_13 { get; set; }
		public int RebirthLevel_13 { get; set; }
		public int SkillLevelArray_13_0 { get; set; }
		public int SkillLevelArray_13_1 { get; set; }
		public int SkillLevelArray_13_2 { get; set; }
		public int SkillLevelArray_13_3 { get; set; }
		public int SkillLevelArray_13_4 { get; set; }
		public int SkillLevelArray_13_5 { get; set; }
		public int SkillLevelArray_13_6 { get; set; }
		public int SubStoryRead_13 { get; set; }
		public int TranscendenceGrade_13 { get; set; }
		public int BossKillCount_14{ get; set; }
		public int EquipCostume1_14{ get; set; }
		public int HaveCostume1_14{ get; set; }
		public int HaveCostume2_14{ get; set; }
		public bool IsOpen_14 { get; set; }
		public int MagicStoneId_14 { get; set; }
		public int Rank_14 { get; set; }
		public int RebirthExp_14 { get; set; }
		public int RebirthLevel_14 { get; set; }
		public int SkillLevelArray_14_0 { get; set; }
		public int SkillLevelArray_14_1 { get; set; }
		public int SkillLevelArray_14_2 { get; set; }
		public int SkillLevelArray_14_3 { get; set; }
		public int SkillLevelArray_14_4 { get; set; }
		public int SkillLevelArray_14_5 { get; set; }
		public int SkillLevelArray_14_6 { get; set; }
		public int SubStoryRead_14 { get; set; }
		public int TranscendenceGrade_14 { get; set; }
		public int BossKillCount_15{ get; set; }
		public int EquipCostume1_15{ get; set; }
		public int HaveCostume1_15{ get; set; }
		public int HaveCostume2_15{ get; set; }
		public bool IsOpen_15 { get; set; }
		public int MagicStoneId_15 { get; set; }
		public int Rank_15 { get; set; }
		public int RebirthExp_15 { get; set; }
		public int RebirthLevel_15 { get; set; }
		public int SkillLevelArray_15_0 { get; set; }
		public int SkillLevelArray_15_1 { get; set; }
		public int SkillLevelArray_15_2 { get; set; }
		public int SkillLevelArray_15_3 { get; set; }
		public int SkillLevelArray_15_4 { get; set; }
		public int SkillLevelArray_15_5 { get; set; }
		public int SkillLevelArray_15_6 { get; set; }
		public int SubStoryRead_15 { get; set; }
		public int TranscendenceGrade_15 { get; set; }
		public int BossKillCount_16{ get; set; }
		public int EquipCostume1_16{ get; set; }
		public int HaveCostume1_16{ get; set; }
		public int HaveCostume2_16{ get; set; }
		public bool IsOpen_16 { get; set; }
		public int MagicStoneId_16 { get; set; }
		public int Rank_16 { get; set; }
		public int RebirthExp_16 { get; set; }
		public int RebirthLevel_16 { get; set; }
		public int SkillLevelArray_16_0 { get; set; }
		public int SkillLevelArray_16_1 { get; set; }
		public int SkillLevelArray_16_2 { get; set; }
		public int SkillLevelArray_16_3 { get; set; }
		public int SkillLevelArray_16_4 { get; set; }
		public int SkillLevelArray_16_5 { get; set; }
		public int SkillLevelArray_16_6 { get; set; }
		public int SubStoryRead_16 { get; set; }
		public int TranscendenceGrade_16 { get; set; }
		public int BossKillCount_17{ get; set; }
		public int EquipCostume1_17{ get; set; }
		public int HaveCostume1_17{ get; set; }
		public int HaveCostume2_17{ get; set; }
		public bool IsOpen_17 { get; set; }
		public int MagicStoneId_17 { get; set; }
		public int Rank_17 { get; set; }
		public int RebirthExp_17 { get; set; }
		public int RebirthLevel_17 { get; set; }
		public int SkillLevelArray_17_0 { get; set; }
		public int SkillLevelArray_17_1 { get; set; }
		public int SkillLevelArray_17_2 { get; set; }
		public int SkillLevelArray_17_3 { get; set; }
		public int SkillLevelArray_17_4 { get; set; }
		public int SkillLevelArray_17_5 { get; set; }
		public int SkillLevelArray_17_6 { get; set; }
		public int SubStoryRead_17 { get; set; }
		public int TranscendenceGrade_17 { get; set; }
		public int BossKillCount_18{ get; set; }
		public int EquipCostume1_18{ get; set; }
		public int HaveCostume1_18{ get; set; }
		public int HaveCostume2_18{ get; set; }
		public bool IsOpen_18 { get; set; }
		public int MagicStoneId_18 { get; set; }
		public int Rank_18 { get; set; }
		public int RebirthExp_18 { get; set; }
		public int RebirthLevel_18 { get; set; }
		public int SkillLevelArray_18_0 { get; set; }
		public int SkillLevelArray_18_1 { get; set; }
		public int SkillLevelArray_18_2 { get; set; }
		public int SkillLevelArray_18_3 { get; set; }
		public int SkillLevelArray_18_4 { get; set; }
		public int SkillLevelArray_18_5 { get; set; }
		public int SkillLevelArray_18_6 { get; set; }
		public int SubStoryRead_18 { get; set; }
		public int TranscendenceGrade_18 { get; set; }
		public int BossKillCount_19{ get; set; }
		public int EquipCostume1_19{ get; set; }
		public int HaveCostume1_19{ get; set; }
		public int HaveCostume2_19{ get; set; }
		public bool IsOpen_19 { get; set; }
		public int MagicStoneId_19 { get; set; }
		public int Rank_19 { get; set; }
		public int RebirthExp_19 { get; set; }
		public int RebirthLevel_19 { get; set; }
		public int SkillLevelArray_19_0 { get; set; }
		public int SkillLevelArray_19_1 { get; set; }
		public int SkillLevelArray_19_2 { get; set; }
		public int SkillLevelArray_19_3 { get; set; }
		public int SkillLevelArray_19_4 { get; set; }
		public int SkillLevelArray_19_5 { get; set; }
		public int SkillLevelArray_19_6 { get; set; }
		public int SubStoryRead_19 { get; set; }
		public int TranscendenceGrade_19 { get; set; }
		/// <summary>
		/// The same overlap applies to suffix 2. "IsOpen_2" is also a prefix of IsOpen_20 through
		/// IsOpen_28, so a StartsWith test using a single-digit slot also picks up the twenties.
		/// </summary>
		public int BossKillCount_20{ get; set; }
		public int EquipCostume1_20{ get; set; }
		public int HaveCostume1_20{ get; set; }
		public int HaveCostume2_20{ get; set; }
		public bool IsOpen_20 { get; set; }
		public int MagicStoneId_20 { get; set; }
		public int Rank_20 { get; set; }
		public int RebirthExp_20 { get; set; }
		public int RebirthLevel_20 { get; set; }
		public int SkillLevelArray_20_0 { get; set; }
		public int SkillLevelArray_20_1 { get; set; }
		public int SkillLevelArray_20_2 { get; set; }
		public int SkillLevelArray_20_3 { get; set; }
		public int SkillLevelArray_20_4 { get; set; }
		public int SkillLevelArray_20_5 { get; set; }
		public int SkillLevelArray_20_6 { get; set; }
		public int SubStoryRead_20 { get; set; }
		public int TranscendenceGrade_20 { get; set; }
		public int BossKillCount_21{ get; set; }
		public int EquipCostume1_21{ get; set; }
		public int HaveCostume1_21{ get; set; }
		public int HaveCostume2_21{ get; set; }
		public bool IsOpen_21 { get; set; }
		public int MagicStoneId_21 { get; set; }
		public int Rank_21 { get; set; }
		public int RebirthExp_21 { get; set; }
		public int RebirthLevel_21 { get; set; }
		public int SkillLevelArray_21_0 { get; set; }
		public int SkillLevelArray_21_1 { get; set; }
		public int SkillLevelArray_21_2 { get; set; }
		public int SkillLevelArray_21_3 { get; set; }
		public int SkillLevelArray_21_4 { get; set; }
		public int SkillLevelArray_21_5 { get; set; }
		public int SkillLevelArray_21_6 { get; set; }
		public int SubStoryRead_21 { get; set; }
		public int TranscendenceGrade_21 { get; set; }
		public int BossKillCount_22{ get; set; }
		public int EquipCostume1_22{ get; set; }
		public int HaveCostume1_22{ get; set; }
		public int HaveCostume2_22{ get; set; }
		/// <summary>
		/// If XmlSerializer handles this class, a bool such as IsOpen_22 is written as the text
		/// true or false. Reading any other text for it throws an error instead of falling back to
		/// false.
		/// </summary>
		public bool IsOpen_22 { get; set; }
		public int MagicStoneId_22 { get; set; }
		public int Rank_22 { get; set; }
		public int RebirthExp_22 { get; set; }
		public int RebirthLevel_22 { get; set; }
		public int SkillLevelArray_22_0 { get; set; }
		public int SkillLevelArray_22_1 { get; set; }
		public int SkillLevelArray_22_2 { get; set; }
		public int SkillLevelArray_22_3 { get; set; }
		public int SkillLevelArray_22_4 { get; set; }
		public int SkillLevelArray_22_5 { get; set; }
		public int SkillLevelArray_22_6 { get; set; }
		public int SubStoryRead_22 { get; set; }
		public int TranscendenceGrade_22 { get; set; }
		public int BossKillCount_23{ get; set; }
		public int EquipCostume1_23{ get; set; }
		public int HaveCostume1_23{ get; set; }
		public int HaveCostume2_23{ get; set; }
		public bool IsOpen_23 { get; set; }
		public int MagicStoneId_23 { get; set; }
		public int Rank_23 { get; set; }
		public int RebirthExp_23 { get; set; }
		public int RebirthLevel_23 { get; set; }
		public int SkillLevelArray_23_0 { get; set; }
		public int SkillLevelArray_23_1 { get; set; }
		public int SkillLevelArray_23_2 { get; set; }
		public int SkillLevelArray_23_3 { get; set; }
		public int SkillLevelArray_23_4 { get; set; }
		public int SkillLevelArray_23_5 { get; set; }
		public int SkillLevelArray_23_6 { get; set; }
		public int SubStoryRead_23 { get; set; }
		public int TranscendenceGrade_23 { get; set; }
		public int BossKillCount_24{ get; set; }
		public int EquipCostume1_24{ get; set; }
		public int HaveCostume1_24{ get; set; }
		public int HaveCostume2_24{ get; set; }
		public bool IsOpen_24 { get; set; }
		public int MagicStoneId_24 { get; set; }
		public int Rank_24 { get; set; }
		public int RebirthExp_24 { get; set; }
		public int RebirthLevel_24 { get; set; }
		public int SkillLevelArray_24_0 { get; set; }
		public int SkillLevelArray_24_1 { get; set; }
		public int SkillLevelArray_24_2 { get; set; }
		public int SkillLevelArray_24_3 { get; set; }
		public int SkillLevelArray_24_4 { get; set; }
		public int SkillLevelArray_24_5 { get; set; }
		public int SkillLevelArray_24_6 { get; set; }
		public int SubStoryRead_24 { get; set; }
		public int TranscendenceGrade_24 { get; set; }
		/// <summary>
		/// Guardians is a class, so assigning an instance to another variable shares it rather than
		/// copying it. Copying one slot means copying its properties one at a time, for slot 25
		/// from BossKillCount_25 through TranscendenceGrade_25.
		/// </summary>
		public int BossKillCount_25{ get; set; }
		public int EquipCostume1_25{ get; set; }
		public int HaveCostume1_25{ get; set; }
		public int HaveCostume2_25{ get; set; }
		public bool IsOpen_25 { get; set; }
		public int MagicStoneId_25 { get; set; }
		public int Rank_25 { get; set; }
		public int RebirthExp_25 { get; set; }
		public int RebirthLevel_25 { get; set; }
		public int SkillLevelArray_25_0 { get; set; }
		public int SkillLevelArray_25_1 { get; set; }
		public int SkillLevelArray_25_2 { get; set; }
		public int SkillLevelArray_25_3 { get; set; }
		public int SkillLevelArray_25_4 { get; set; }
		public int SkillLevelArray_25_5 { get; set; }
		public int SkillLevelArray_25_6 { get; set; }
		public int SubStoryRead_25 { get; set; }
		public int TranscendenceGrade_25 { get; set; }
		public int BossKillCount_26{ get; set; }
		public int EquipCostume1_26{ get; set; }
		public int HaveCostume1_26{ get; set; }
		public int HaveCostume2_26{ get; set; }
		public bool IsOpen_26 { get; set; }
		public int MagicStoneId_26 { get; set; }
		public int Rank_26 { get; set; }
		public int RebirthExp_26 { get; set; }
		public int RebirthLevel_26 { get; set; }
		public int SkillLevelArray_26_0 { get; set; }
		public int SkillLevelArray_26_1 { get; set; }
		public int SkillLevelArray_26_2 { get; set; }
		public int SkillLevelArray_26_3 { get; set; }
		public int SkillLevelArray_26_4 { get; set; }
		public int SkillLevelArray_26_5 { get; set; }
		public int SkillLevelArray_26_6 { get; set; }
		public int SubStoryRead_26 { get; set; }
		public int TranscendenceGrade_26 { get; set; }
		public int BossKillCount_27{ get; set; }
		public int EquipCostume1_27{ get; set; }
		public int HaveCostume1_27{ get; set; }
		public int HaveCostume2_27{ get; set; }
		public bool IsOpen_27 { get; set; }
		public int MagicStoneId_27 { get; set; }
		public int Rank_27 { get; set; }
		public int RebirthExp_27 { get; set; }
		public int RebirthLevel_27 { get; set; }
		public int SkillLevelArray_27_0 { get; set; }
		public int SkillLevelArray_27_1 { get; set; }
		public int SkillLevelArray_27_2 { get; set; }
		public int SkillLevelArray_27_3 { get; set; }
		public int SkillLevelArray_27_4 { get; set; }
		public int SkillLevelArray_27_5 { get; set; }
		public int SkillLevelArray_27_6 { get; set; }
		public int SubStoryRead_27 { get; set; }
		public int TranscendenceGrade_27 { get; set; }
		/// <summary>
		/// Slot 28 carries the highest suffix declared here. Its names use the same prefixes and
		/// order as the earlier slots.
		/// </summary>
		public int BossKillCount_28{ get; set; }
		public int EquipCostume1_28{ get; set; }
		public int HaveCostume1_28{ get; set; }
		public int HaveCostume2_28{ get; set; }
		public bool IsOpen_28 { get; set; }
		public int MagicStoneId_28 { get; set; }
		public int Rank_28 { get; set; }
		public int RebirthExp_28 { get; set; }
	}
}

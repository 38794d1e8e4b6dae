/*
 * Provides range checks, index conversion and name parsing for four K enums. Each enum gets its
 * own IsValid overload and a nested helper class of the same name. Each IsValid accepts only
 * values in a half-open range whose bounds equal that helper's Begin and End, so Begin <= value <
 * End. Parse calls IsDefined first and returns a fixed fallback member instead of throwing on an
 * unknown name.
 */
using System;

namespace TORTEVIO.Clicker
{
	public class Enum
	{
		public static bool IsValid(TORTEVIO.Clicker.K.Grade kind)
		{
			// Returns true only for 1 to 4. A Grade cast from 0 or 5 matches no i and returns
			// false.
			for (int i = 1; i < 5; ++i)
			{
				if (i == (int)kind) return true;
			}
			return false;
		}
		
		public static bool IsValid(TORTEVIO.Clicker.K.Guardian kind)
		{
			// Accepts 1 to 46, the same bounds as Guardian.Begin and Guardian.End.
			for (int i = 1; i < 47; ++i)
			{
				if (i == (int)kind) return true;
			}
			return false;
		}
		
		public static bool IsValid(TORTEVIO.Clicker.K.Skill kind)
		{
			for (int i = 1; i < 20; ++i)
			{
				if (i == (int)kind) return true;
			}
			return false;
		}
		
		public static bool IsValid(TORTEVIO.Clicker.K.SpecialCostumeType kind)
		{
			// Unlike the other three, this range starts at 0, so values 0 to 3 pass.
			for (int i = 0; i < 4; ++i)
			{
				if (i == (int)kind) return true;
			}
			return false;
		}
		   
		public sealed class Grade
		{
			/// <summary>
			/// End is exclusive, matching the IsValid loop, so iterate with i &lt; End.
			/// </summary>
			public static int Begin { get { return 1; } }
			public static int End { get { return 5; } }
			
			public static int EnumToIndex(TORTEVIO.Clicker.K.Grade e)
			{
				return (int)e;
			}
			
			/// <summary>
			/// This is a plain cast with no range check. GetByIndex(99) returns a Grade holding 99,
			/// which IsValid then rejects.
			/// </summary>
			public static TORTEVIO.Clicker.K.Grade GetByIndex(int index)
			{
				return (TORTEVIO.Clicker.K.Grade)index;
			}
			
			/// <summary>
			/// System.Enum.IsDefined with a string matches member names exactly and
			/// case-sensitively. A numeric string like "2" or a differently cased name returns
			/// false, and a null name throws.
			/// </summary>
			public static bool IsDefined(string name)
			{
				return System.Enum.IsDefined(typeof(TORTEVIO.Clicker.K.Grade), name);
			}

			public static TORTEVIO.Clicker.K.Grade Parse(string name)
			{
				// Unknown names yield None rather than an exception, and only names that passed
				// IsDefined reach Enum.Parse.
				if (!IsDefined(name)) return TORTEVIO.Clicker.K.Grade.None;
				var result = (TORTEVIO.Clicker.K.Grade)(System.Enum.Parse(typeof(TORTEVIO.Clicker.K.Grade), name));
				return result;
			}
		}
		
		public sealed class Guardian
		{
			public static int Begin { get { return 1; } }
			public static int End { get { return 47; } }
			
			public static int EnumToIndex(TORTEVIO.Clicker.K.Guardian e)
			{
				return (int)e;
			}
			
			public static TORTEVIO.Clicker.K.Guardian GetByIndex(int index)
			{
				return (TORTEVIO.Clicker.K.Guardian)index;
			}
			
			public static bool IsDefined(string name)
			{
				return System.Enum.IsDefined(typeof(TORTEVIO.Clicker.K.Guardian), name);
			}

			public static TORTEVIO.Clicker.K.Guardian Parse(string name)
			{
				if (!IsDefined(name)) return TORTEVIO.Clicker.K.Guardian.None;
				var result = (TORTEVIO.Clicker.K.Guardian)(System.Enum.Parse(typeof(TORTEVIO.Clicker.K.Guardian), name));
				return result;
			}
		}
		
		public sealed class Skill
		{
			public static int Begin { get { return 1; } }
			public static int End { get { return 20; } }
			
			public static int EnumToIndex(TORTEVIO.Clicker.K.Skill e)
			{
				return (int)e;
			}
			
			public static TORTEVIO.Clicker.K.Skill GetByIndex(int index)
			{
				return (TORTEVIO.Clicker.K.Skill)index;
			}
			
			public static bool IsDefined(string name)
			{
				return System.Enum.IsDefined(typeof(TORTEVIO.Clicker.K.Skill), name);
			}

			public static TORTEVIO.Clicker.K.Skill Parse(string name)
			{
				if (!IsDefined(name)) return TORTEVIO.Clicker.K.Skill.None;
				var result = (TORTEVIO.Clicker.K.Skill)(System.Enum.Parse(typeof(TORTEVIO.Clicker.K.Skill), name));
				return result;
			}
		}
		
		public sealed class SpecialCostumeType
		{
			public static int Begin { get { return 0; } }
			public static int End { get { return 4; } }
			
			public static int EnumToIndex(TORTEVIO.Clicker.K.SpecialCostumeType e)
			{
				return (int)e;
			}
			
			public static TORTEVIO.Clicker.K.SpecialCostumeType GetByIndex(int index)
			{
				return (TORTEVIO.Clicker.K.SpecialCostumeType)index;
			}
			
			public static bool IsDefined(string name)
			{
				return System.Enum.IsDefined(typeof(TORTEVIO.Clicker.K.SpecialCostumeType), name);
			}

			public static TORTEVIO.Clicker.K.SpecialCostumeType Parse(string name)
			{
				// This enum falls back to RaidGrade1 instead of None, so an unknown name cannot be
				// told apart from a real RaidGrade1.
				if (!IsDefined(name)) return TORTEVIO.Clicker.K.SpecialCostumeType.RaidGrade1;
				var result = (TORTEVIO.Clicker.K.SpecialCostumeType)(System.Enum.Parse(typeof(TORTEVIO.Clicker.K.SpecialCostumeType), name));
				return result;
			}
		}
	}
}

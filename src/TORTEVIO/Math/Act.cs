using UnityEngine;
using UM = System.Math;

namespace TORTEVIO.Math
{
	public sealed partial class Act
	{
		public static ulong Pow(ulong val, /* 승*/int position)
		{
			if (position <= 0) return 1;

			ulong sum = val;
			for (int i = 1; i < position; ++i)
			{
				sum *= val;
			}
			return sum;
		}

		public static bool Equal (
                Vector2 v0
            ,   Vector2 v1
        )
        {
			float dt = (v0 - v1).magnitude;
			return UM.Abs(dt) < 0.0001f;
        }

		
		public static bool Equal (
                Vector3 v0
            ,   Vector3 v1
        )
        {
			float dt = (v0 - v1).magnitude;
			return UM.Abs(dt) < 0.0001f;
        }

		public static bool Equal (
                Vector4 v0
            ,   Vector4 v1
        )
        {
			float dt = (v0 - v1).magnitude;
			return UM.Abs(dt) < 0.0001f;
        }



		public static bool IsFlagTrue(ulong dest, /* 승*/int position)
		{
			ulong mask = Pow(2, position);

			var ret = (dest & mask) == 0 ? false : true;
			return ret;
		}

		public static int Clamp(int val0, int min, int max)
        {
			val0 = UM.Min(val0, max);
			val0 = UM.Max(val0, min);

			return val0;
        }
		
		public static long Clamp(long val0, long min, long max)
        {
			val0 = UM.Min(val0, max);
			val0 = UM.Max(val0, min);

			return val0;
        }

		public static float Clamp(float val0, float min, float max)
        {
			val0 = UM.Min(val0, max);
			val0 = UM.Max(val0, min);

			return val0;
        }

		public static double Clamp(double val0, double min, double max)
        {
			val0 = UM.Min(val0, max);
			val0 = UM.Max(val0, min);

			return val0;
        }

		public static ulong AddFlag(ulong dest, /* 승*/int position)
		{
			ulong val = Pow(2, position);

			// val 비트연산.
			ulong ret = dest | val;
			return ret;
		}

		public static ulong RemoveFlag(ulong dest, /* 승*/int position)
		{
			ulong val = Pow(2, position);

			// val 비트연산.
			ulong ret = dest & (~val);
			return ret;
		}

		public static bool IsFlagTrue(int dest, /* 승*/int position)
		{
			int mask = (int)Pow(2, position);

			var ret = (dest & mask) == 0 ? false : true;
			return ret;
		}

		public static uint AddFlag(uint dest, /* 승*/int position)
		{
			uint val = (uint)Pow(2, position);

			// val 비트연산.
			uint ret = dest | val;
			return ret;
		}

		public static uint RemoveFlag(uint dest, /* 승*/int position)
		{
			uint val = (uint)Pow(2, position);

			// val 비트연산.
			uint ret = dest & (~val);
			return ret;
		}
	}

	/// <summary>
	/// Flag calls written on the value: flag.AddFlag(position) is Act.AddFlag(flag, position).
	/// </summary>
	public static class ActExtension
	{
		public static ulong AddFlag(this ulong dest, /* 승*/int position)
		{
			return Act.AddFlag(dest, position);
		}
	}

	/* Num */
	public partial class Act
	{
		public static int NPositionNumber(int num, int position)
		{
			// position 으로 10의 배수를 구한다.
			if (position < 1) return 0;
			int retNum = (position == 1) ? num : num / (int)Pow(10, position - 1);
			retNum %= 10;
			return retNum;
		}

		// 넘버의 position 번째 자릿수에 0 ~ 9 중 하나를 set해준다.
		public static int MakeNPositionNumber(int num, int position, int set_value)
		{
			if (set_value < 0 || set_value > 9 || position < 1) return num;
			int temp = NPositionNumber(num, position);
			set_value -= temp;
			if(position == 1) { num += set_value; return num; }
			int n = (int)Pow(10, position - 1);
			num += n * set_value;
			return num;
		}

		public static int NumberLength(int num)
		{
			int length = 1;
			int result = 0;
			while(num >= length) { length *= 10; ++result; }
			return result;
		}
	}

	/* long */
	public partial class Act
	{
		public static int NPositionNumber(long num, int position)
		{
			// position 으로 10의 배수를 구한다.
			if (position < 1) return 0;
			long retNum = (position == 1) ? num : num / (long)Pow(10, position - 1);
			retNum %= 10;
			return (int)retNum;
		}

		// 넘버의 position 번째 자릿수에 0 ~ 9 중 하나를 set해준다.
		public static long MakeNPositionNumber(long num, int position, int set_value)
		{
			if (set_value < 0 || set_value > 9 || position < 1) return num;
			int temp = NPositionNumber(num, position);
			set_value -= temp;
			if (position == 1) { num += set_value; return num; }
			long n = (long)Pow(10, position - 1);
			num += n * set_value;
			return num;
		}

		public static int NumberLength(long num)
		{
			long length = 1L;
			int result = 0;
			while (num >= length) { length *= 10L; ++result; }
			return result;
		}
	}
}

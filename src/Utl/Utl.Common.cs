/*
 * General helpers shared across the game: list comparison by Equals, a singleton set-up step, a
 * Unity value-type lookup, list shuffling, accumulating difference checks, enum parsing and range
 * lookup, range correction, and tests for whether a daily, weekly or UTC-day reset boundary lies
 * between two times. Most methods keep no state; Shuffle alone uses the shared Random instance.
 * The IsDifference overloads are built to be chained over many fields with one flag, and the time
 * tests each take a previous and a current UTC time and compare their ticks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using T;
using UnityEngine;
using Random = System.Random;

namespace Utl
{
    public class Common
    {
        /// <summary>
        /// Searched by IsUnityDefaultType with exact type equality, so derived or wrapping types
        /// are not recognised.
        /// </summary>
        private static readonly Type[] kUnitDefaultTypes = new Type[]
        {
            typeof(Rect),
            typeof(Quaternion),
            typeof(Vector2),
            typeof(Vector3),
            typeof(Vector4),
            typeof(Bounds),
            typeof(Color),
            typeof(Color32),
            typeof(Ray),
        };

        /// <summary>
        /// One generator shared by every Shuffle call, created once when the class is first used.
        /// </summary>
        private static Random rng = new Random();

        /// <summary>
        /// Holds the elements found on only one side of a ContainerMatch; both lists empty means
        /// every element on each side has an equal element on the other.
        /// </summary>
        public sealed class ContainerMatchResult<Ty>
        {
            public List<Ty> LhsOverflow = new List<Ty>();
            public List<Ty> RhsOverflow = new List<Ty>();


            public bool IsPerfectlyMatch()
            {
                return (LhsOverflow.Count == 0 && RhsOverflow.Count == 0);
            }
        }

        public enum ContainerMatchPolicy
        {
            All,

            OnlyLhsOverflow,
            OnlyRhsOverflow
        }


        /// <summary>
        /// Each side is scanned against the other with IsExist, so the cost grows with the product
        /// of the lengths and duplicates are judged per element, not by count. Example: lhs
        /// [1,2,2,3] and rhs [2,4] give LhsOverflow [1,3] and RhsOverflow [4], while lhs [2,2] and
        /// rhs [2] match perfectly. Elements are cast to Ty, which throws for an element of another
        /// type.
        /// </summary>
        public static ContainerMatchResult<Ty> ContainerMatch<Ty>(IList lhss, IList rhss, ContainerMatchPolicy policy)
        {
            var result = new Common.ContainerMatchResult<Ty>();

            // The policy only skips a pass: OnlyRhsOverflow leaves LhsOverflow empty and
            // OnlyLhsOverflow leaves RhsOverflow empty.
            if (policy != Common.ContainerMatchPolicy.OnlyRhsOverflow)
            {
                for (int i = 0; i < lhss.Count; ++i)
                {
                    var lhs = lhss[i];
                    var isExist = IsExist(rhss, lhs);
                    if (isExist == false)
                    {
                        result.LhsOverflow.Add((Ty)lhs);
                    }
                }
            }

            if (policy != Common.ContainerMatchPolicy.OnlyLhsOverflow)
            {
                for (int i = 0; i < rhss.Count; ++i)
                {
                    var rhs = rhss[i];
                    var isExist = IsExist(lhss, rhs);
                    if (isExist == false)
                    {
                        result.RhsOverflow.Add((Ty)rhs);
                    }
                }
            }

            return result;
        }

        //lhss리스트에 checkValue가 존재하는지 판단해주는 함수
        public static bool IsExist<Ty>(IList array, Ty checkValue)
        {
            // Equals is called on each element of array, so a null element there throws;
            // checkValue is judged by that element's Equals.
            for (int i = 0; i < array.Count; ++i)
            {
                var value = array[i];
                if (value.Equals(checkValue))
                {
                    return true;
                }
            }

            return false;
        }

        public static MonoBehaviour InitSingleton<T>(GameObject parant) where T : MonoBehaviour
        {
            // Passes Dev.Assert the condition that no T was found in the scene, then adds a T
            // component to parant.
            var com = GameObject.FindObjectOfType<T>();
            Dev.Assert(com == null, "이미 존재 한다.");

            parant.AddComponent<T>();

            return com;
        }

        public static bool IsUnityDefaultType(Type type)
        {
            for (int i = 0; i < kUnitDefaultTypes.Length; ++i)
            {
                if (type == kUnitDefaultTypes[i])
                {
                    return true;
                }
            }

            return false;
        }

        public static void Shuffle<T>(List<T> list)
        {
            // Fisher-Yates shuffle in place: walking n down from the end, position n swaps with a
            // random index from 0 to n inclusive, which may be itself. Lists with fewer than two
            // items are left as they are.
            int n = list.Count;
            while (n > 1)
            {
                n--;
                int k = rng.Next(n + 1);
                T value = list[k];
                list[k] = list[n];
                list[n] = value;
            }
        }

        //============================================================
        // 정수 다르면 return true
        //============================================================
        public static void IsDifference(int lhs, int rhs, ref bool isDiff)
        {
            // Once isDiff is true it stays true, so callers can run many comparisons into one flag
            // and read it at the end; no overload turns a true flag back to false.
            if (isDiff == true)
            {
                return;
            }

            if (lhs != rhs)
            {
                isDiff = true;
            }
        }


        //============================================================
        // 정수 다르면 return true
        //============================================================
        public static void IsDifference(long lhs, long rhs, ref bool isDiff)
        {
            if (isDiff == true)
            {
                return;
            }

            if (lhs != rhs)
            {
                isDiff = true;
            }
        }

        //============================================================
        // 문자열 다르면 return true
        //============================================================
        public static void IsDifference(string lhs, string rhs, ref bool isDiff)
        {
            if (isDiff == true)
            {
                return;
            }

            if (lhs != rhs)
            {
                isDiff = true;
            }
        }

        //============================================================
        // 컬러 다르면 return true
        //============================================================
        public static void IsDifference(Color lhs, Color rhs, ref bool isDiff)
        {
            if (isDiff == true)
            {
                return;
            }

            var r = false;
            var g = false;
            var b = false;
            var a = false;

            // Each channel is read by index into its own flag through the float overload, so every
            // channel uses the 0.0001 tolerance.
            IsDifference(lhs[0], rhs[0], ref r);
            IsDifference(lhs[1], rhs[1], ref g);
            IsDifference(lhs[2], rhs[2], ref b);
            IsDifference(lhs[3], rhs[3], ref a);

            isDiff = r || g || b || a;
        }

        //============================================================
        // Vector2 다르면 return true
        //============================================================
        public static void IsDifference(Vector2 lhs, Vector2 rhs, ref bool isDiff)
        {
            if (isDiff == true)
            {
                return;
            }

            var x = false;
            var y = false;

            // Components also go through the float overload and its 0.0001 tolerance.
            IsDifference(lhs[0], rhs[0], ref x);
            IsDifference(lhs[1], rhs[1], ref y);

            isDiff = x || y;
        }

        //============================================================
        // Vector3 다르면 return true
        //============================================================
        public static void IsDifference(Vector3 lhs, Vector3 rhs, ref bool isDiff)
        {
            if (isDiff == true)
            {
                return;
            }

            var x = false;
            var y = false;
            var z = false;

            IsDifference(lhs[0], rhs[0], ref x);
            IsDifference(lhs[1], rhs[1], ref y);
            IsDifference(lhs[2], rhs[2], ref z);

            isDiff = x || y || z;
        }

        //============================================================
        // 실수 다르면 return true
        //============================================================
        public static void IsDifference(float lhs, float rhs, ref bool isDiff)
        {
            if (isDiff == true)
            {
                return;
            }

            // Values count as equal within an absolute tolerance: a gap of 0.0001 or less, such as
            // 1.00005 against 1.0, is not a difference, while 1.0002 against 1.0 is.
            float errorBand = Mathf.Abs(lhs - rhs);

            if (errorBand > 0.0001f)
            {
                isDiff = true;
            }
        }

        //============================================================
        // 실수 다르면 return true
        //============================================================
        public static void IsDifference(double lhs, double rhs, ref bool isDiff)
        {
            if (isDiff == true)
            {
                return;
            }

            double errorBand = System.Math.Abs(lhs - rhs);

            if (errorBand > 0.0001)
            {
                isDiff = true;
            }
        }

        //============================================================
        // 불린 다르면 return true
        //============================================================
        public static void IsDifference(bool lhs, bool rhs, ref bool isDiff)
        {
            if (isDiff == true)
            {
                return;
            }

            if (lhs != rhs)
            {
                isDiff = true;
            }
        }

        //============================================================
        // enum
        //============================================================
        public static T ParseEnum<T>(string value)
        {
            // Matches a member name ignoring case; an unknown name makes Enum.Parse throw.
            return (T)Enum.Parse(typeof(T), value, true);
        }

        public struct Range
        {
            public int Begin;
            public int End;
        }

        public static Common.Range EnumRange(Type type)
        {
            Common.Range range = new Common.Range();
            range.Begin = BeginEnum(type);
            range.End = EndEnum(type);

            return range;
        }

        public static Common.Range EnumRange<Ty>()
        {
            return EnumRange(typeof(Ty));
        }

        private static int BeginEnum(Type type)
        {
            // Ranges come from TypeInfo.gClientEnumInfo keyed by the type's hash code; an
            // unregistered type logs an error and falls back to 0 as the beginning.
            if (TypeInfo.gClientEnumInfo.ContainsKey(type.GetHashCode()) == false)
            {
                Dev.LogError(type.FullName + "은 등록 되지 않았다.");
                return 0;
            }

            var clientEnumInfo = TypeInfo.gClientEnumInfo[type.GetHashCode()];
            return clientEnumInfo.Begin;
        }

        private static int EndEnum(Type type)
        {
            if (TypeInfo.gClientEnumInfo.ContainsKey(type.GetHashCode()) == false)
            {
                Dev.LogError(type.FullName + "은 등록 되지 않았다.");
                // The fallback end is the count of defined values, which for values numbered 0 to
                // n-1 is one past the last.
                return Enum.GetValues(type).Length;
            }

            var clientEnumInfo = TypeInfo.gClientEnumInfo[type.GetHashCode()];
            return clientEnumInfo.End;
        }

        //============================================================
        // Game - 습득
        //============================================================
        public static int CheckVaild(string hint, int cur, int min, int max)
        {
            // Corrects cur into the range from min up to but excluding max, logging a warning for
            // each correction. Example: with min 0 and max 10, cur -3 gives 0, cur 10 gives 9 and
            // cur 5 stays 5. A range whose min is not below max is reported and cur comes back as
            // given.
            if (min >= max)
            {
                Dev.LogWarningFormat("{0} 최소값 {1}이 최대값{2} 보다 같거나 크다", hint, min, max);
                return cur;
            }

            if (cur < min)
            {
                Dev.LogWarningFormat("{0}의 값{1}은 최소값{2} 보다 작다", hint, cur, min);
                return min;
            }

            if (cur >= max)
            {
                Dev.LogWarningFormat("{0}의 값{1}은 최대값{2} 보다 크거나 같다", hint, cur, max);
                return max - 1;
            }

            return cur;
        }

        public static long CheckVaild(string hint, long cur, long min, long max)
        {
            if (min >= max)
            {
                Dev.LogWarningFormat("{0} 최소값 {1}이 최대값{2} 보다 같거나 크다", hint, min, max);
                return cur;
            }

            if (cur < min)
            {
                Dev.LogWarningFormat("{0}의 값{1}은 최소값{2} 보다 작다", hint, cur, min);
                return min;
            }

            if (cur >= max)
            {
                Dev.LogWarningFormat("{0}의 값{1}은 최대값{2} 보다 크거나 같다", hint, cur, max);
                return max - 1;
            }

            return cur;
        }

        public static bool KoreaTimeOneDayPassed(DateTime utcPrevious, DateTime utcCurrent)
        {
            // The day boundary is 15:00 UTC on utcCurrent's date, which is midnight at UTC+9. A
            // day has passed when previous is before the boundary one day earlier, or when
            // previous is before today's boundary and current is at or after it. Example: previous
            // 14:00 and current 15:30 on the same date give true; previous 16:00 and current 17:00
            // give false.
            var dayEndicingTime = utcCurrent.Date.AddHours(15);

            var prevDayEndicingTime = dayEndicingTime.AddHours(-24);
            if (utcPrevious.Ticks < prevDayEndicingTime.Ticks)
            {
                return true;
            }

            if (utcPrevious.Ticks < dayEndicingTime.Ticks && utcCurrent.Ticks >= dayEndicingTime.Ticks)
            {
                return true;
            }

            return false;
        }

        public static bool IsContinuityAttendance(DateTime utcPrevious, DateTime utcCurrent)
        {
            // Days here start at 09:00 by each value's Hour, so a time before 09:00 counts toward
            // the day before. The result is false only when the two adjusted days are more than 24
            // hours apart, so same or next day is true, as is a previous time later than current.
            // Example: previous 08:00 shifts back a day, current 10:00 two days later stays, 72
            // hours apart gives false.
            DateTime previousDay = new DateTime(utcPrevious.Year, utcPrevious.Month, utcPrevious.Day);
            if (utcPrevious.Hour < 9)
            {
                previousDay = previousDay.AddDays(-1.0);
            }
            DateTime currentDay = new DateTime(utcCurrent.Year, utcCurrent.Month, utcCurrent.Day);
            if (utcCurrent.Hour < 9)
            {
                currentDay = currentDay.AddDays(-1.0);
            }
            if ((currentDay - previousDay).TotalHours > 24.0)
            {
                return false;
            }
            return true;
        }

        public static bool KoreaTimeIsFriday(DateTime utcCurrent)
        {
            // The UTC time plus 9 hours gives the Korean local time, whose weekday is used here.
            var koreaDate = utcCurrent.AddHours(9);
            return koreaDate.DayOfWeek == DayOfWeek.Friday;
        }

        public static bool KoreaTimeOneWeekPassed(DateTime utcPrevious, DateTime utcCurrent)
        {
            // Adding 9 hours to a midnight keeps the same date, so the weekday tested is that of
            // utcCurrent's UTC date. gap is the day offset back to the latest Friday on or before
            // that date: Monday gives -3, Sunday -2, Saturday -1 and Friday 0.
            var koreaDate = utcCurrent.Date.AddHours(9);

            int gap = 0;
            if ((int)koreaDate.DayOfWeek < (int)DayOfWeek.Friday)
            {
                gap -= 7;
            }
            gap += (int)DayOfWeek.Friday - (int)koreaDate.DayOfWeek;

            // The weekly reset is 15:00 UTC on that Friday. It counts as passed when previous is
            // more than 24 hours before the reset, or previous is before it and current at or
            // after it; on a Friday before 15:00 the reset still lies ahead the same day, so only
            // the first test can succeed.
            var resetTime = utcCurrent.Date.AddHours(15).AddDays(gap);
            // Current is compared with the reset as it is, without shifting.
            var serverTime = utcCurrent;
            var backTime = resetTime.AddHours(-24);

            if (utcPrevious.Ticks < backTime.Ticks)
            {
                return true;
            }

            if (utcPrevious.Ticks < resetTime.Ticks && serverTime.Ticks >= resetTime.Ticks)
            {
                return true;
            }

            return false;
        }

        public static bool UtcTimeOneDayPassed(DateTime utcPrevious, DateTime utcCurrent)
        {
            // utcCurrent is never before its own midnight, so this is true exactly when previous
            // falls before the start of current's UTC date.
            var dayEndicingTime = utcCurrent.Date;

            if (utcPrevious.Ticks < dayEndicingTime.Ticks && utcCurrent.Ticks >= dayEndicingTime.Ticks)
            {
                return true;
            }

            return false;
        }

        public static string StringFormat(string format, params object[] args)
        {
            // Plain pass-through to string.Format, which throws FormatException for a bad format
            // or an argument index beyond args.
            return string.Format(format, args);
        }
    }
}

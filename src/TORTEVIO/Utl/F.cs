/*
 * Static text helpers. One formats a date as Korean year, month and day text. A set of
 * GetValueByText overloads turns a string into a typed value and falls back to the caller's
 * default when parsing fails. The string overload returns the input itself.
 */
using System;
using System.Security.Cryptography;
using System.Net.Security;
using UnityEngine;
namespace TORTEVIO.Utl
{
    public class F
    {

        #region [ointr

        /// <summary>
        /// Joins year, month and day with Korean unit suffixes and no zero padding, so month 3
        /// prints as 3; the time of day is dropped.
        /// </summary>
        public static string DateToKoreaYMDFormat(DateTime date)
        {
            return string.Format("{0}년 {1}월 {2}일", date.Year, date.Month, date.Day);
        }
        #region [point bool]
        /// <summary>
        /// Returns the parsed value when the text parses as a bool, otherwise lhs.
        /// </summary>
        public static bool GetValueByText(string ori, bool lhs)
        {
            // bool.TryParse matches "true" and "false" ignoring case, so "1" or "yes" fail and
            // return lhs.
            bool rhs;
            bool isParse= bool.TryParse(ori, out rhs);
            if (isParse)
            {
                lhs = rhs;
            }
            return lhs;
        }
        #endregion  //#region [point bool]


        /// <summary>
        /// The short, int, long, unsigned, float, double and DateTime overloads that follow all
        /// return the value from TryParse, or lhs when parsing fails, for
        /// example for "abc".
        /// </summary>
        public static short GetValueByText(string ori, short lhs)
        {
            short rhs;
            // short holds -32768 to 32767, so "40000" fails as an overflow and returns lhs.
            bool isParse = short.TryParse(ori, out rhs);
            if (isParse)
            {
                lhs = rhs;
            }
            return lhs;
        }


        public static int GetValueByText(string ori, int lhs)
        {
            int rhs;
            // A null or empty ori also fails TryParse and returns lhs.
            bool isParse = int.TryParse(ori, out rhs);
            if (isParse)
            {
                lhs = rhs;
            }
            return lhs;
        }


        public static long GetValueByText(string ori, long lhs)
        {
            long rhs;
            bool isParse = long.TryParse(ori, out rhs);
            if (isParse)
            {
                lhs = rhs;
            }
            return lhs;
        }


        public static ushort GetValueByText(string ori, ushort lhs)
        {
            ushort rhs;
            // Unsigned parses reject negative text, so "-1" returns lhs.
            bool isParse = ushort.TryParse(ori, out rhs);
            if (isParse)
            {
                lhs = rhs;
            }
            return lhs;
        }


        public static uint GetValueByText(string ori, uint lhs)
        {
            uint rhs;
            bool isParse = uint.TryParse(ori, out rhs);
            if (isParse)
            {
                lhs = rhs;
            }
            return lhs;
        }


        public static ulong GetValueByText(string ori, ulong lhs)
        {
            ulong rhs;
            bool isParse = ulong.TryParse(ori, out rhs);
            if (isParse)
            {
                lhs = rhs;
            }
            return lhs;
        }


        public static float GetValueByText(string ori, float lhs)
        {
            float rhs;
            // float and double parse with the current culture's number format, so which decimal
            // separator is accepted depends on the thread's culture.
            bool isParse = float.TryParse(ori, out rhs);
            if (isParse)
            {
                lhs = rhs;
            }
            return lhs;
        }


        public static double GetValueByText(string ori, double lhs)
        {
            double rhs;
            bool isParse = double.TryParse(ori, out rhs);
            if (isParse)
            {
                lhs = rhs;
            }
            return lhs;
        }


        public static DateTime GetValueByText(string ori, DateTime lhs)
        {
            DateTime rhs;
            // DateTime.TryParse also follows the current culture, so for ambiguous text the day
            // and month order depends on it.
            bool isParse = DateTime.TryParse(ori, out rhs);
            if (isParse)
            {
                lhs = rhs;
            }
            return lhs;
        }


        public static string GetValueByText(string ori, string lhs)
        {
            return ori;
        }




        #endregion
    }
}

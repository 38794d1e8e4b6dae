/*
 * String helpers. They cover suffix comparison, hyphenated lower-case names for HTML attributes
 * and bucket names, moving between lines and matching brackets in source text, stripping trailing
 * numbers and shared prefixes, finding differences between string lists, and making random ids.
 * StartLine, NextLine and NextMatchIndex clamp their results into the range 0 to Length-1, and
 * NextMatchIndex calls NextLine to skip lines. Both random-id methods draw from one shared static
 * Random.
 */
using System;
using System.Collections.Generic;
using System.Text;
using TORTEVIO.Types;

namespace TORTEVIO.Text
{
    public class Act
    {
        public static bool IsEqualLast(string lhs, string rhs)
        {
            if (null == lhs && null == rhs)
            {
                return true;
            }
            if (null == lhs || null == rhs)
            {
                return false;
            }

            // The strings are swapped so the longer one comes first, which makes argument order
            // irrelevant. ("Player", "er") and ("er", "Player") both return true, and an empty
            // string is a suffix of any string.
            if (lhs.Length<rhs.Length)
            {
                var temp = lhs;
                lhs = rhs;
                rhs = temp;
            }

            var startCheckIndex = lhs.Length - rhs.Length;

            for (int i = 0; i < rhs.Length; ++i)
            {
                var lhsChar = lhs[startCheckIndex + i];
                var rhsChar = rhs[i];

                if (lhsChar != rhsChar)
                {
                    return false;
                }
            }


            return true;
           
        }


        public static string HtmlAttributeFormat(string text)
        {
            StringBuilder sb = new StringBuilder(text);
            // Each run of capitals gets one hyphen before it, and the first character never gets
            // one. "MyHTMLTag" becomes "my-htmltag".
            for (int i = 1; i < sb.Length; ++i)
            {
                var upper = Char.IsUpper(sb[i]);
                if (upper)
                {
                    sb.Insert(i, '-');
                    var runStart = i;
                    i = sb.Length;
                   
                    // j starts two places past the inserted hyphen, skipping the capital that
                    // caused it. If the run lasts to the end of the text, i stays at Length and
                    // the outer loop stops.
                    for (int j = runStart + 2; j < sb.Length; ++j)
                    {
                        if (Char.IsUpper(sb[j]))
                        {
                            continue;
                        }
                        else
                        {
                            i = j;
                            break;
                        }
                    }
                }
            }
            return sb.ToString().ToLower();
        }

        public static string PrivateMemberValueFormat(string test)
        {
            // "Speed" becomes "_speed". Null or empty text throws.
            string ret = "_" + Char.ToLowerInvariant(test[0]) + test.Substring(1);
            return ret;
        }

        public static string ToS3BucketNameFormat(string text, string prefix)
        {
            StringBuilder sb = new StringBuilder(text);
            for (int i = 1; i < sb.Length; ++i)
            {
               var upper = Char.IsUpper(sb[i]);
                if (upper)
                {
                    sb.Insert(i, '-');
                    var runStart = i;
                    i = sb.Length;
                    for (int j = runStart + 2; j < sb.Length; ++j)
                    {
                        if (Char.IsUpper(sb[j]))
                        {
                            continue;
                        }
                        else
                        {
                            i = j;
                            break;
                        }
                    }

                }
               
            }
            // The prefix is added after lower-casing, so its own case is kept.
            return prefix+sb.ToString().ToLower();
        }

        public static bool IsEqureForBigText(string lhs, string rhs)
        {
            // Texts are compared by their seed-0 64-bit hashes from Hash.Act.Compute64. Different
            // texts with the same hash compare as equal.
            var lhsHash = TORTEVIO.Hash.Act.Compute64(0, lhs);
            var rhsHash = TORTEVIO.Hash.Act.Compute64(0, rhs);

            return lhsHash == rhsHash;
        }

        /// <summary>
        /// 해당 index 기준 문자열의 몇번째 라인의 index가 나오는지 
        /// </summary>
        /// <param name="text"></param>
        /// <param name="startIndex"></param>
        /// <returns></returns>
        public static int StartLine(string text, int startIndex)
        {
            int ret = startIndex;
            // The loop walks back to the character after the previous newline, and with no newline
            // it clamps to 0. In "ab\ncd", index 4 gives 3. When startIndex is itself on a
            // newline, the result is the next line's start.
            for (; ret >= 0 && ret < text.Length; --ret)
            {
                if (text[ret] == '\n')
                {
                    ++ret;
                    break;
                }
            }


            return TORTEVIO.Math.Act.Clamp(ret, 0, text.Length - 1);
        }


        public static int NextLine(string text, int startIndex)
        {
            int ret = startIndex;
            // The loop walks forward to the character after the next newline. In "ab\ncd", index 0
            // gives 3. With no newline, the index runs to Length and is clamped to the last
            // character.
            for (; ret >= 0 && ret < text.Length; ++ret)
            {
                if (text[ret] == '\n')
                {
                    ++ret;
                    break;
                }
            }


            return TORTEVIO.Math.Act.Clamp(ret, 0, text.Length - 1);
        }

        /// <summary>
        /// Returns the index of the endChar that brings the nesting depth back to 0. In "f(a(b))"
        /// from index 1, it returns 6. A pair of backslash characters skips the rest of that line,
        /// brackets included.
        /// </summary>
        public static int NextMatchIndex(string text, int startIndex, char startChar, char endChar)
        {
            int hadCount = 0;
            int ret = startIndex;
            while (ret >= 0 && ret < text.Length)
            {
                if (text[ret] == startChar)
                {
                    hadCount += 1;
                }
                else if (text[ret] == endChar)
                {
                    hadCount -= 1;

                    if (hadCount == 0)
                    {
                        break;
                    }
                }
                else if (text[ret] == '\\' && ret + 1 <= (text.Length - 1) && text[ret + 1] == '\\')
                {
                    ret = NextLine(text, ret);
                    continue;
                }

                ++ret;
            }
            return TORTEVIO.Math.Act.Clamp(ret, 0, text.Length - 1);
        }

        public static string GetLine(string text, int textIndex)
        {
            // An index that is out of range uses the first line. An index on a newline gives the
            // line that follows it.
            int startIndex = (textIndex < 0 || textIndex >= text.Length) ? 0 : text.LastIndexOf('\n', textIndex) + 1;
            int endIndex = text.IndexOf("\n", startIndex);
            if (endIndex == -1)
                endIndex = text.Length;

            // A trailing carriage return is dropped. In "ab\r\ncd", index 1 gives "ab".
            if (endIndex > 0 && text[endIndex - 1] == '\r')
                --endIndex;

            int lineLength = endIndex - startIndex;
            if (lineLength > 0)
            {
                return text.Substring(startIndex, lineLength);
            }

            return string.Empty;
        }

        public static string RemoveLastNumber(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }

            // "Slot12" becomes "Slot", and all-digit text such as "123" becomes an empty string.
            int dotIndex = text.Length - 1;

            while (dotIndex >= 0)
            {
                var t = text[dotIndex].ToString();

                int j;
                if (Int32.TryParse(t, out j) == true)
                {
                    --dotIndex;
                }
                else
                {
                    break;
                }
            }

            var caledName = text.Substring(0, dotIndex + 1);

            return caledName;
        }


        /// <summary>
        /// toGet 기준의 duplicatedCheck과 같은 이름 중 가장 겹치지 않는 부분 가져온다  
        /// </summary>
        /// <param name="toGet"></param>
        /// <param name="duplicatedCheck"></param>
        /// <returns></returns>
        public static string RemoveDuplicateAtStart(string toGet, string duplicatedCheck)
        {
            int sameIndex = 0;
            for (int i = 0; i < toGet.Length; ++i)
            {
                if (i >= duplicatedCheck.Length)
                {
                    break;
                }

                if (toGet[i] != duplicatedCheck[i])
                {
                    break;
                }

                // sameIndex holds the last matching position. When only the first character
                // matches, it stays 0, and the whole of toGet is returned.
                sameIndex = i;
            }

            //같은게 하나도 없다면 모두 가져온다
            if (sameIndex <= 0)
            {
                return toGet;
            }

            // Searching back from just past the shared part cuts at the last dot. With "A.B.C"
            // against "A.B.D", the shared part ends at index 3, the dot there is found, and "C" is
            // returned.
            var lastIndex = toGet.LastIndexOf('.', System.Math.Min(sameIndex + 1, toGet.Length - 1));
            if (lastIndex == -1)
            {
                // Without a '.', the character after the shared start (a path's separator) goes too.
                return toGet.Substring(System.Math.Min(sameIndex + 2, toGet.Length));
            }

            return toGet.Substring(lastIndex + 1);

        }

        public static string EndBy(string text, char endChar)
        {
            if (string.IsNullOrEmpty(text))
            {
                // Null or empty text returns just endChar. ("dir", '/') gives "dir/".
                return endChar.ToString();
            }

            var end = text[text.Length - 1];
            if (end == endChar)
            {
                return text;
            }

            return text + endChar;
        }

        public static string FromBytes(byte[] strBytes)
        {
            var str = Encoding.UTF8.GetString(strBytes);
            return str;
        }

        static public string MakeFlagDisplay(uint flag, System.Type flagKind)
        {
            // An empty string is returned when the MakeFlagDisplay option is off in the shared
            // G.Configures.
            if (TORTEVIO.Share.G.Configures.HasDevOptions(TORTEVIO.Share.K.DevOptions.MakeFlagDisplay) == false)
            {
                return string.Empty;
            }


            return string.Empty;
        }


        static System.Random random = new System.Random();

        static public bool IsExist(IList<string> array, string checkValue)
        {
            for (int i = 0; i < array.Count; ++i)
            {
                var element = array[i];
                if (element.Equals(checkValue))
                {
                    return true;
                }
            }


            return false;
        }

        static public global::Utl.Common.ContainerMatchResult<string> ContainerMatch(IList<string> lhss, IList<string> rhss)
        {
            var ret = new global::Utl.Common.ContainerMatchResult<string>();
            // Each list's items that are missing from the other list are collected, by Equals,
            // with a linear search per item. Duplicates are kept: ["a","a","b"] against ["b"] puts
            // "a" into LhsOverflow twice.
            for (int i = 0; i < lhss.Count; ++i)
            {
                var lhs = lhss[i];
                var ok = IsExist(rhss, lhs);
                if (ok == false)
                {
                    ret.LhsOverflow.Add(lhs);
                }
            }

            for (int i = 0; i < rhss.Count; ++i)
            {
                var rhs = rhss[i];
                var ok = IsExist(lhss, rhs);
                if (ok == false)
                {
                    ret.RhsOverflow.Add(rhs);
                }
            }

            return ret;
        }



        static public string[] IdTexts(int count)
        {
            // A count of 3 gives "Id_0", "Id_1" and "Id_2". A negative count throws when the array
            // is created.
            var ret = new string[count];
            for (int i = 0; i < ret.Length; ++i)
            {
                ret[i] = "Id_" + i;
            }

            return ret;
        }

        public static string RandomIdText()
        {
            // Random.Next excludes its upper bound, and the numbers can be negative, giving
            // results such as "id_-12_34".
            var randomX = random.Next(int.MinValue, int.MaxValue);
            var randomY = random.Next(int.MinValue, int.MaxValue);

            var x = "id_" + randomX + "_" + randomY;
            return x;
        }

        public static string RandomText(string prefix)
        {
            var randomX = random.Next(int.MinValue, int.MaxValue);
            var randomY = random.Next(int.MinValue, int.MaxValue);

            // No separator is inserted after the prefix.
            var x = prefix + randomX + "_" + randomY;
            return x;
        }
    }
}

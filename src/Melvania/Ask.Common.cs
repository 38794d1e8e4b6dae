/*
 * Validates a nickname in three stages and returns the first failing Err: reserved prefixes, then
 * forbidden symbols or whitespace, then a weighted length limit.
 */
using System;
using System.Text.RegularExpressions;
using TORTEVIO.Server;

namespace Melvania
{
    public sealed partial class Ask
    {
        public sealed class Common
        {
            public static Err CheckNickName(string nickName)
            {
                if (nickName.StartsWith("GM")
                    || nickName.StartsWith("gm")
                    || nickName.StartsWith("CM")
                    || nickName.StartsWith("cm"))
                {
                    return Err.InvalidNickName;
                }

                // The character class covers the listed symbols, both quote kinds, backslash,
                // slash, angle brackets and any whitespace; one match anywhere rejects the name.
                if (Regex.IsMatch(nickName, @"[~!@\#$%^&*\()\=+|\\/:;?""<>'\s]"))
                {
                    return Err.InvalidNickName;
                }

                // Digits, ASCII letters, hiragana and katakana weigh 2 each and every other
                // character weighs 3; the total must lie in 2..24. Example: 12 ASCII letters give
                // 24 and pass, 13 give 26 and fail, and 8 other characters give 24 and pass.
                var nameLen = 0;
                for (int i = 0; i < nickName.Length; ++i)
                {
                    char ch = nickName[i];
                    if (char.IsDigit(ch)
                            || (ch >= 'a' && ch <= 'z')
                            || (ch >= 'A' && ch <= 'Z')
                            || (ch >= 0x3041 && ch <= 0x309F) // 히라가나
                            || (ch >= 0x30A0 && ch <= 0x30FF)) // 가타카나
                    {
                        nameLen += 2;
                    }
                    else
                    {
                        nameLen += 3;
                    }
                }

                // Any single character already weighs at least 2, so only an empty name reaches
                // TooShortNickName.
                if (nameLen < 2)
                {
                    return Err.TooShortNickName;
                }

                if (nameLen > 24)
                {
                    return Err.TooLongNickName;
                }

                return Err.Success;
            }
        }
    }
}

namespace TORTEVIO.Text
{
    /// <summary>
    /// The Act string helpers written on the string itself: text.EndBy('\\') is Act.EndBy(text, '\\').
    /// </summary>
    public static class ActExtension
    {
        public static string EndBy(this string text, char endChar)
        {
            return Act.EndBy(text, endChar);
        }

        public static string RemoveLastNumber(this string text)
        {
            return Act.RemoveLastNumber(text);
        }

        public static string RemoveDuplicateAtStart(this string toGet, string duplicatedCheck)
        {
            return Act.RemoveDuplicateAtStart(toGet, duplicatedCheck);
        }
    }
}

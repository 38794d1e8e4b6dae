namespace TORTEVIO.Colors
{
    /// <summary>
    /// Wraps a text in console (ANSI) colour and style codes, for the tools' console output, e.g.
    /// "Error".Red().Bold().
    /// </summary>
    public static class ColorsExtension
    {
        const string Reset = "\u001b[0m";

        public static string Red(this string text)
        {
            return "\u001b[31m" + text + Reset;
        }

        public static string Green(this string text)
        {
            return "\u001b[32m" + text + Reset;
        }

        public static string Yellow(this string text)
        {
            return "\u001b[33m" + text + Reset;
        }

        public static string Bold(this string text)
        {
            return "\u001b[1m" + text + Reset;
        }
    }
}

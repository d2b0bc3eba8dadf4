namespace Fenroto.Common.Util
{
    public static class StringUtil
    {
        /// <summary>The text trimmed, or null when nothing is left.</summary>
        public static string TrimToNull(this string text)
        {
            if (text == null) return null;
            text = text.Trim();
            return text.Length == 0 ? null : text;
        }

        /// <summary>The text, or empty for the "&amp;nbsp;" of an empty grid cell.</summary>
        public static string NBSPToEmpty(this string text)
        {
            return text == "&nbsp;" ? string.Empty : text;
        }
    }
}

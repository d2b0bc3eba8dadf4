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
    }
}

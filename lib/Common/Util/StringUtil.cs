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

        /// <summary>The code with its JAN (EAN) check digit appended: the digits weighted 3, 1, 3, ... from the right.</summary>
        public static string AddJANCheckDigit(string code)
        {
            int sum = 0;
            for (int i = 0; i < code.Length; i++) sum += (code[code.Length - 1 - i] - '0') * (i % 2 == 0 ? 3 : 1);
            return code + (10 - sum % 10) % 10;
        }
    }
}

namespace Fenroto.Common.Util
{
    public static class ValidateUtil
    {
        /// <summary>True when the text has something besides blanks.</summary>
        public static bool IsNotEmpty(string text)
        {
            return !string.IsNullOrWhiteSpace(text);
        }
    }
}

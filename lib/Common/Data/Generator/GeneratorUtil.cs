/*
 * Extension methods that turn input text into column value objects, empty text giving a value that
 * holds null.
 */
using System;
using Fenroto.Common.Data.Generator.Value;

namespace Fenroto.Common.Data.Generator
{
    /// <summary>Turns the text of inputs into column values; empty text gives a null value.</summary>
    public static class GeneratorUtil
    {
        public static StringValue ToStringValue(this string text)
        {
            return new StringValue(string.IsNullOrEmpty(text) ? null : text);
        }

        public static IntValue ToIntValue(this string text)
        {
            // Blank text gives null; "1,234" parses to 1234 after trimming and removing commas;
            // other non-numeric text makes int.Parse throw.
            return new IntValue(string.IsNullOrWhiteSpace(text) ? (int?)null : int.Parse(text.Trim().Replace(",", "")));
        }

        public static DateTimeValue ToDateTimeValue(this string text)
        {
            return new DateTimeValue(string.IsNullOrWhiteSpace(text) ? (DateTime?)null : DateTime.Parse(text));
        }

        public static BytesValue ToBytesValue(byte[] data)
        {
            return new BytesValue(data);
        }
    }
}

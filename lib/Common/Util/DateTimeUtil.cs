using System;
using System.Globalization;

namespace Fenroto.Common.Util
{
    public static class DateTimeUtil
    {
        /// <summary>The date of the text (yyyy/MM/dd ...), or null when it is none.</summary>
        public static DateTime? GetDate(string text)
        {
            DateTime date;
            return DateTime.TryParse(text, CultureInfo.GetCultureInfo("ja-JP"), DateTimeStyles.None, out date) ? date.Date : (DateTime?)null;
        }
    }
}

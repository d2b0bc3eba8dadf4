using System;

namespace Fenroto.Common.Util
{
    public static class ArrayUtil
    {
        /// <summary>True when the value is none of the values.</summary>
        public static bool NotIn(string value, params string[] values)
        {
            return Array.IndexOf(values, value) < 0;
        }
    }
}

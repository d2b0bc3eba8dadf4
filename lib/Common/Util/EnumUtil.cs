using System;

namespace Fenroto.Common.Util
{
    public static class EnumUtil
    {
        /// <summary>The number of members of the enum.</summary>
        public static int Count(Type enumType)
        {
            return Enum.GetValues(enumType).Length;
        }
    }
}

using System;
using System.Reflection;

namespace Fenroto.Common.Reflection
{
    public static class ReflectionUtil
    {
        /// <summary>A new instance of the named class from the assembly file, made with the arguments.</summary>
        public static object CreateInstance(string assemblyPath, string className, params object[] args)
        {
            return Activator.CreateInstance(Assembly.LoadFrom(assemblyPath).GetType(className, true), args);
        }
    }
}

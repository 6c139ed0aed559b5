/*
 * Counts CLR primitive types plus string as primitive; decimal, DateTime and TimeSpan are not.
 */
using System;

namespace Slps.Engine
{
    internal static class ValueTypeHelper
    {
        internal static bool IsPrimitiveType(Type type)
        {
            return type.IsPrimitive || (type == typeof(String));
        }
    }
}

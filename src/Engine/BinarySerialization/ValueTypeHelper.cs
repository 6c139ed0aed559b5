using System;

namespace Slps.Engine
{
    internal static class ValueTypeHelper
    {
        internal static bool IsPrimitiveType(Type type)
        {
            bool isPrimitive = type.IsPrimitive || (type == typeof(String));
            return isPrimitive;
        }
    }
}

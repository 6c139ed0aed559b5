using System;

namespace Jalvavel.Agent.Internal
{
    /// <summary>
    /// A license value "is null" when it holds its type's default: no end date, no usage limit.
    /// </summary>
    internal static class NullValueExtensions
    {
        internal static bool IsNull(this DateTime value)
        {
            return value == default(DateTime);
        }

        internal static bool IsNull(this uint value)
        {
            return value == default(uint);
        }
    }
}

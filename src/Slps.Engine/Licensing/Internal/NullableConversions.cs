/*
 * Turns values that IsNull reports as empty into C# nulls, and clamps unsigned counts into the int
 * range.
 */
using System;
using Jalvavel.Agent.Internal;

namespace Jalvavel.Agent.Licensing.Internal
{
    internal static class NullableConversions
    {
        internal static DateTime? ToNullable(this DateTime value)
        {
            if (value.IsNull())
            {
                return null;
            }
            return value;
        }

        /// <summary>
        /// The empty check runs before clamping, so an empty-marked uint yields null rather than a
        /// number.
        /// </summary>
        internal static int? ToNullableInt32(this uint value)
        {
            return ToNullableInt32(ToNullable(value));
        }

        private static uint? ToNullable(this uint value)
        {
            if (value.IsNull())
            {
                return null;
            }
            return value;
        }

        internal static int? ToNullableInt32(this uint? value)
        {
            if (!value.HasValue)
            {
                return null;
            }
            // Values above int.MaxValue saturate instead of wrapping, so 3000000000 becomes
            // 2147483647 rather than the negative number a plain cast gives.
            return value.Value <= int.MaxValue ? (int) value.Value : int.MaxValue;
        }
    }
}

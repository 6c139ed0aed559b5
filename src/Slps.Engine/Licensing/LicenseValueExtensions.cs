/*
 * Converts raw license values into nullable results. Values that IsNull recognises become null,
 * and unsigned limits are capped to the int range.
 */
namespace Jalvavel.Agent.Licensing {
    using System;
    using Jalvavel.Agent.Internal;
    
    public static class LicenseValueExtensions {
        public static DateTime? ToNullableDate(this DateTime value) {
            if (value.IsNull()) {
                return default(DateTime?);
            }
            return new DateTime?(value);
        }
        
        /// <summary>
        /// Works in two steps: the value first becomes a nullable uint and is then clamped. For
        /// example, 5u not treated as null gives 5, while 3000000000u not treated as null gives
        /// 2147483647.
        /// </summary>
        public static int? ToNullableLimit(this uint value) {
            return LicenseValueExtensions.ClampToInt(LicenseValueExtensions.ToNullableValue(value));
        }
        
        private static uint? ToNullableValue(this uint value) {
            if (value.IsNull()) {
                return default(uint?);
            }
            return new uint?(value);
        }
        
        internal static int? ClampToInt(this uint? value) {
            if (value.HasValue == false) {
                return default(int?);
            }
            uint? current = value;
            uint max = global::System.Int32.MaxValue;
            // Values up to Int32.MaxValue are cast unchanged. Anything larger saturates at
            // Int32.MaxValue instead of wrapping around to a negative int.
            return new int?((current.GetValueOrDefault() <= max & current.HasValue) ? ((int)value.Value) : global::System.Int32.MaxValue);
        }
    }
}

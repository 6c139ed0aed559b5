/*
 * Supplies the current format version, parsing a new Version from a fixed string on every access.
 */
using System;

namespace Slps.Engine
{
    internal static class VersionManagement
    {
        public static Version CurrentVersion
        {
            get
            {
                return new Version("4.1.2080.28");
            }
        }
    }
}

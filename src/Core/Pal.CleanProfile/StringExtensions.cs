/*
 * Returns the text after the last occurrence of a marker character, and throws when the marker is
 * absent.
 */
using System;
using SpProtection = System.Tuple<string, string, string>;

namespace Jalvavel.Agent.PAL
{
    internal static class StringExtensions205cf
    {
        internal static string SuffixAfterLast(this string Input, char Marker)
        {
            var index = Input.LastIndexOf(Marker);

            if (index == -1)
                throw new InvalidOperationException("{0b43a8e6-d267-456d-a0b0-1b35a9b610f1}");
            else
                return Input.Substring(index + 1);
        }
    }
}

/*
 * Checks, by ordinal comparison, whether a type's assembly name begins with a given name.
 */
using System;

namespace Jalvavel.Agent.PAL
{
    internal static class TypeExtensions205cf
    {
        internal static bool IsTypeInSpecificAssembly(this Type Input, string AssemblyName)
        {
            var fullName = Input.AssemblyQualifiedName;

            // For "N.T, Sp.Agent.Core, Version=..." the comma is at 3, so the comparison starts at
            // 5 and covers only AssemblyName.Length characters.
            return string.CompareOrdinal(fullName, fullName.IndexOf(',') + 1 + 1, AssemblyName, 0, AssemblyName.Length) == 0;
        }
    }
}

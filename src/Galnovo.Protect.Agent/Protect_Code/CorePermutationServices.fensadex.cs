/*
 * Exported as ICorePermutationServices with PermutationId metadata, the class returns a fixed key
 * for types from Sp.Agent.Core and reads its permutation id from its own class name through two
 * extension helpers.
 */
using System;
using System.CodeDom.Compiler;
using System.Composition;
using System.Runtime.InteropServices;
using Jalvavel.Agent;
using Jalvavel.Agent.Internal;
using Jalvavel.Agent.Internal.CoreServices;

[ExportMetadata("PermutationId", "fensadex-4.1.2080.28")]
[Export("ICorePermutationServices", typeof(object))]
public sealed partial class Th2080_fensadex: ICorePermutationServices
{
  /// <summary>
  /// Returns null for any type whose assembly name does not start with Sp.Agent.Core.
  /// </summary>
  static String GetLicenseProductKey(Type type)
  {
    if (type.IsTypeDefinedInAssembly("Sp.Agent.Core"))
    {
      return "{8E668256-8330-4794-A6A3-BD5F9EC399A9}";
    }
    return null;
  }

  internal static string PermutationIdString()
  {

    // For the name Th2080_fensadex this yields fensadex.
    return typeof(Th2080_fensadex).Name.SuffixAfterLast('_');

  }
}

static class StringExtensions
{

  internal static String SuffixAfterLast(this String s, char ch)
  {
    int num = s.LastIndexOf(ch);
    if (num == -1) throw new InvalidOperationException("{0b43a8e6-d267-456d-a0b0-1b35a9b610f1}");
    return s.Substring(num + 1);
  }
}

static class TypeExtensions
{

  internal static bool IsTypeDefinedInAssembly(this Type type, String strongName)
  {
    String s = type.AssemblyQualifiedName;
    // The start index skips the first comma and the space after it, then compares only a prefix,
    // so any assembly name beginning with strongName matches.
    return String.CompareOrdinal(s, s.IndexOf(',') + 1 + 1, strongName, 0, strongName.Length) == 0;
  }
}

/*
 * Defines a method-only attribute carrying a code binding group identifier, plus two subclasses
 * that only pass the identifier to the base.
 */
using System;

/// <summary>
/// Inherited = false means an overriding method does not pick the attribute up from the method it
/// overrides.
/// </summary>
[AttributeUsage(AttributeTargets.Method, Inherited = false, AllowMultiple = false)]
public class jG2080_fensadex : Attribute
{
  readonly string codeBindingGroupIdentifier;

  public jG2080_fensadex(string codeBindingGroupIdentifier)
  {
    this.codeBindingGroupIdentifier = codeBindingGroupIdentifier;
  }

  public string CodeBindingGroupIdentifier
  {
    get { return codeBindingGroupIdentifier; }
  }
}

public class jU2080_fensadex : jG2080_fensadex
{
  public jU2080_fensadex(string codeBindingGroupIdentifier) : base(codeBindingGroupIdentifier)
  {
  }
}

public class jR2080_fensadex : jG2080_fensadex
{
  public jR2080_fensadex(string codeBindingGroupIdentifier) : base(codeBindingGroupIdentifier)
  {
  }
}

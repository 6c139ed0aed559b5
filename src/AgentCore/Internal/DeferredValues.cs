/*
 * Plain field-only holders for a value-producing delegate, optionally tied to a name, and for
 * name/value pairs.
 */
using System;
namespace Jalvavel.Agent.Internal
{
  public class DeferredNamedValue
  {
    public Func<object> _getValue;
    public NamedValue _namedValue;
  }

  public class DeferredValue
  {
    public Func<object> _getValue;
  }

  public class NamedValue
  {
    public string _name;
    public object _value;
  }
}

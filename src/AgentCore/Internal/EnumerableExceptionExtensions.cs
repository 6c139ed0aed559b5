/*
 * Lazily passes a sequence through, replacing any exception thrown while advancing its enumerator
 * with the one translate returns.
 */
using System;
using System.Collections.Generic;
namespace Jalvavel.Agent.Internal
{
  public static class EnumerableExceptionExtensions
  {
    public static IEnumerable<T> TranslateExceptions<T>(this IEnumerable<T> source, Func<Exception, Exception> translate)
    {
      using (IEnumerator<T> enumerator = source.GetEnumerator())
      {
        bool hasNext = true;
        while (hasNext)
        {
          // Only MoveNext is guarded, because C# forbids yield return inside a try block that has
          // a catch clause.
          try
          {
            hasNext = enumerator.MoveNext();
          }
          catch (Exception ex)
          {
            throw translate(ex);
          }
          if (hasNext)
            yield return enumerator.Current;
        }
      }
    }
  }
}

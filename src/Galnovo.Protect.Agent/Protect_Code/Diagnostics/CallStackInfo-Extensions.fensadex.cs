/*
 * Wraps exceptions thrown while a sequence advances, passing each item through unchanged.
 */
using System;
using System.Collections.Generic;

static class EnumerableExtensions
{
  public static IEnumerable<T> WrapExceptions<T>(this IEnumerable<T> source, Func<Exception, Exception> wrapException)
  {
    using (IEnumerator<T> enumerator = source.GetEnumerator())
    {
      bool hasNext = true;
      while (hasNext)
      {
        try
        {
          // Only MoveNext is guarded, since yield return can't sit in a try with a catch;
          // exceptions from the consumer's own code pass unwrapped.
          hasNext = enumerator.MoveNext();
        }
        catch (Exception ex)
        {
          throw wrapException(ex);
        }
        if (hasNext)
        {
          yield return enumerator.Current;
        }
      }
    }
  }
}

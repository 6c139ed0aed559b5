/*
 * Builds a Lazy<T> that calls the given factory on first access.
 */
using System;

namespace Jalvavel.Agent.Internal
{
    internal static class LazyFactory
    {
        public static Lazy<T> Create<T>(Func<T> valueFactory)
        {
            return new Lazy<T>(valueFactory);
        }
    }
}

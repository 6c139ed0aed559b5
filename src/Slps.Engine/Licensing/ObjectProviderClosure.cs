/*
 * Holds a single delegate that produces an object each time it is invoked.
 */
namespace Jalvavel.Agent.Licensing {
    using System;
    
    public class ObjectProviderClosure {
        public Func<object> provider;
    }
}

/*
 * Pairs a feature key entry with a delegate that supplies an object.
 */
namespace Jalvavel.Agent.Licensing {
    using System;
    
    public class EntryProviderClosure {
        public Func<object> provider;
        public FeatureKeyEntry entry;
    }
}

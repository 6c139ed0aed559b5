/*
 * Adapts a store node to the version-bound internal configuration view; the node must be an
 * ICohortStore205cf, or the cast throws InvalidCastException.
 */
using Jalvavel.Agent.Internal;
using Jalvavel.Agent.Storage;
using Jalvavel.Agent.Storage.Internal;
using System;

namespace Jalvavel.Agent.Atomix
{
    internal static class IInternalConfigurationStoreExtensions205cf
    {
        public static IInternalConfigurationStore AsInternal205cf(this IStoreNode205cf Store, CohortVersion205cf Version)
        {
            return new IInternalConfigurationStore205cf((ICohortStore205cf)Store, Version);
        }
    }
}

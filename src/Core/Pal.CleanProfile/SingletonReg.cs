/*
 * Exports a permutation services class to System.Composition under the contract
 * ICorePermutationServices, with a PermutationId. It returns a fixed identifier string only for
 * types whose assembly name begins with Sp.Agent.Core, and null for any other.
 */
using Jalvavel.Agent.Internal.CoreServices;
using System;
using System.Composition;

namespace Jalvavel.Agent.PAL
{
    [Export("ICorePermutationServices", typeof(object))]
    [ExportMetadata("PermutationId", "fensadex-4.1.2076.4")]
    public sealed class FZ2076_fensadex : ICorePermutationServices
    {
        private static string SubscribeCorePermutationMessagingBus(Type TypeInTypicalAssembly)
        {
            var assemblyMatches = TypeInTypicalAssembly.IsTypeInSpecificAssembly("Sp.Agent.Core");

            if (!assemblyMatches)
                return null;

            return "{8E668256-8330-4794-A6A3-BD5F9EC399A9}";
        }

        internal static string GetThisPermutationId()
        {
            // The permutation id is taken from this class's own name by SuffixAfterLast with '_'.
            return typeof(FZ2076_fensadex).Name.
                SuffixAfterLast('_');
        }
    }
}

// Example host: composes the agent's MEF exports with a custom store and settings, and calls the services.
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Composition.Hosting;
using Jalvavel.Agent.Internal.CoreServices;

namespace Jalvavel.Agent.ExampleHost
{
    [Export("ICustomStore", typeof(object))]
    [ExportMetadata("TypeId", "6f1c2b55-9f4e-4b7a-9d0e-3a1e5c7b9d21")]
    public class HostStore
    {
    }

    public static class Program
    {
        public static void Main()
        {
            var agent = typeof(ICoreStorageServices).Assembly;
            var catalog = new AggregateCatalog(new AssemblyCatalog(agent), new TypeCatalog(typeof(HostStore)));
            using (var container = new CompositionContainer(catalog))
            {
                var batch = new CompositionBatch();
                batch.AddExportedValue<object>("disableOldLicenseRemovalOnUpgrade", true);
                container.Compose(batch);

                var storage = (ICoreStorageServices)container.GetExportedValue<object>("ICoreStorageServices");
                var userTokens = (ICoreUserTokenService)container.GetExportedValue<object>("ICoreUserTokenService");
                Console.WriteLine("ICoreStorageServices: " + storage.GetType().Name);
                Console.WriteLine("ICoreUserTokenService: " + userTokens.GetType().Name);
            }

            using (var container = new ContainerConfiguration().WithAssembly(agent).CreateContainer())
            {
                foreach (var export in container.GetExports<Lazy<object, IDictionary<string, object>>>("ICorePermutationServices"))
                {
                    Console.WriteLine("ICorePermutationServices: " + export.Metadata["PermutationId"]);
                }
            }
        }
    }
}

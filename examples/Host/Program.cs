// Example host: composes the agent's MEF exports with a custom store and settings, and calls the services.
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Composition.Hosting;
using Jalvavel.Agent.Internal.CoreServices;
using Jalvavel.Agent.Stubs;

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
            using (var activationService = new RefusingActivationService())
            using (var container = new CompositionContainer(catalog))
            {
                // The product's settings: its activation addresses ("au") point at the stand-in service.
                Func<Tuple<string, string>, string, object> settings = (productId, name) =>
                    name == "au" ? new[] { activationService.Address } : null;
                var batch = new CompositionBatch();
                batch.AddExportedValue<object>("disableOldLicenseRemovalOnUpgrade", true);
                batch.AddExportedValue<object>("cfg", settings);
                container.Compose(batch);

                var storage = (ICoreStorageServices)container.GetExportedValue<object>("ICoreStorageServices");
                var userTokens = (ICoreUserTokenService)container.GetExportedValue<object>("ICoreUserTokenService");
                Console.WriteLine("ICoreStorageServices: " + storage.GetType().Name);
                Console.WriteLine("ICoreUserTokenService: " + userTokens.GetType().Name);

                var activation = (ICoreActivationServices)container.GetExportedValue<object>("ICoreActivationServices");
                var product = Tuple.Create("Acme", "Rocket");
                Console.WriteLine("AB12C-DE34F-GH56I-JK78L-MN90P well formed: " + activation.IsWellFormed("AB12C-DE34F-GH56I-JK78L-MN90P"));
                Console.WriteLine("AB12C-DE34F well formed: " + activation.IsWellFormed("AB12C-DE34F"));
                try
                {
                    Console.WriteLine("Current revision: " + activation.GetCurrentRevisionAync("AB12C-DE34F-GH56I-JK78L-MN90P", product).Result);
                }
                catch (AggregateException e)
                {
                    Console.WriteLine("Current revision: " + e.InnerException.Message);
                }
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

using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Composition.Hosting;
using System.Linq;
using Jalvavel.Agent.Internal.CoreServices;
using Xunit;

namespace Security.Tests
{
    [Export("ICustomStore", typeof(object))]
    [ExportMetadata("TypeId", "6f1c2b55-9f4e-4b7a-9d0e-3a1e5c7b9d21")]
    public class HostStore
    {
    }

    public class CoreServicesTests
    {
        private static CompositionContainer ComposeLibrary()
        {
            var catalog = new AggregateCatalog(
                new AssemblyCatalog(typeof(ICoreStorageServices).Assembly),
                new TypeCatalog(typeof(HostStore)));
            var container = new CompositionContainer(catalog);
            var batch = new CompositionBatch();
            batch.AddExportedValue<object>("disableOldLicenseRemovalOnUpgrade", true);
            container.Compose(batch);
            return container;
        }

        [Fact]
        public void CoreServicesCompose()
        {
            using (var container = ComposeLibrary())
            {
                Assert.IsType<Permuted_ICoreStorageServices_ImplementationExport>(
                    container.GetExportedValue<object>("ICoreStorageServices"));
                Assert.IsAssignableFrom<ICoreUserTokenService>(container.GetExportedValue<object>("ICoreUserTokenService"));
                var metadata = container.GetExports<object, IDictionary<string, object>>("ICoreStorageServices").Single().Metadata;
                Assert.Equal("fensadex-4.1.2080.28", metadata["PermutationId"]);
            }
        }

        [Fact]
        public void LicenseInstalledReachesItsHandlersUntilRemoved()
        {
            using (var container = ComposeLibrary())
            {
                var implementation = (Permuted_ICoreStorageServices_ImplementationExport)container.GetExportedValue<object>("ICoreStorageServices");
                ICoreStorageServices services = implementation;
                var calls = new List<string>();
                EventHandler first = (sender, e) => calls.Add("first");
                EventHandler second = (sender, e) => calls.Add("second");

                services.LicenseInstalled += first;
                services.LicenseInstalled += second;
                implementation._internalLicenseInstalled(implementation, EventArgs.Empty);
                Assert.Equal(new[] { "first", "second" }, calls);

                services.LicenseInstalled -= first;
                services.LicenseInstalled -= second;
                implementation._internalLicenseInstalled(implementation, EventArgs.Empty);
                Assert.Equal(2, calls.Count);
            }
        }

        [Fact]
        public void PermutationServicesAreFound()
        {
            using (var container = new ContainerConfiguration().WithAssembly(typeof(ICorePermutationServices).Assembly).CreateContainer())
            {
                var exports = container.GetExports<Lazy<object, IDictionary<string, object>>>("ICorePermutationServices").ToList();

                var ids = exports.Select(export => (string)export.Metadata["PermutationId"]).OrderBy(id => id);
                Assert.Equal(new[] { "fensadex-4.1.2076.4", "fensadex-4.1.2080.28" }, ids);
                var current = exports.Single(export => (string)export.Metadata["PermutationId"] == "fensadex-4.1.2080.28");
                Assert.IsType<Th2080_fensadex>(current.Value);
                Assert.Equal("fensadex", Th2080_fensadex.PermutationIdString());
            }
        }
    }
}

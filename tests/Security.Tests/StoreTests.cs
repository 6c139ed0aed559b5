using System;
using System.Collections.Generic;
using System.IO;
using Jalvavel.Agent.Internal;
using Jalvavel.Agent.Storage;
using Jalvavel.Agent.Storage.Internal;
using Xunit;

namespace Security.Tests
{
    public class StoreTests
    {
        [Fact]
        public void ProductGetsItsOwnConfigurationFolder()
        {
            var root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            try
            {
                StoreProvider store = new SimpleSQLiteStore(root);
                var rocket = Tuple.Create("Acme", "Rocket", "1.0").CreateLicenseScope();

                var folder = store.CreateConfigStore(rocket).GetFolder("settings");

                Assert.True(Directory.Exists(folder));
                Assert.Equal(Path.Combine(root, "Acme", "Rocket", "1.0", "settings"), folder);
                Assert.Equal(folder, store.CreateConfigStore(rocket).GetFolder("settings"));

                var sled = Tuple.Create("Acme", "Sled", "1.0").CreateLicenseScope();
                var other = store.CreateConfigStore(sled).GetFolder("settings");
                Assert.True(Directory.Exists(other));
                Assert.NotEqual(folder, other);
            }
            finally
            {
                if (Directory.Exists(root))
                {
                    Directory.Delete(root, true);
                }
            }
        }

        [Fact]
        public void ProductIdTurnsIntoAScopeAndBack()
        {
            var scope = Tuple.Create("Acme", "Rocket", "1.0").CreateLicenseScope();

            Assert.Equal("Acme", scope.Vendor);
            Assert.Equal("Rocket", scope.Product);
            Assert.Equal("1.0", scope.Version);
            Assert.Equal(Tuple.Create("Acme", "Rocket", "1.0"), scope.ProductId());
        }

        [Fact]
        public void CustomStoreDescribesItselfAndBuildsItsMetadataOnce()
        {
            var builds = 0;
            IStore store = new Permuted_SimpleStore("usb", () =>
            {
                builds++;
                return new Dictionary<string, string> { { "TypeId", "2c5d3f4e-0000-0000-0000-000000000001" } };
            });

            Assert.Equal("usb", store.Name);
            Assert.Equal(0, builds);
            Assert.Equal("2c5d3f4e-0000-0000-0000-000000000001", store.Metadata["TypeId"]);
            Assert.Same(store.Metadata, store.Metadata);
            Assert.Equal(1, builds);
        }
    }
}

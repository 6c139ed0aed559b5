using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Jalvavel.Agent.PushService;
using Slps.Engine;
using Xunit;

namespace Security.Tests
{
    public class PushDataTests
    {
        private static byte[] WritePushOperations(string typeName, string keyName,
            Dictionary<string, byte[]> snapshot, Dictionary<string, byte[]> files)
        {
            var stream = new MemoryStream();
            using (var writer = new Serializer(stream))
            {
                writer.StorePrimitive("4.1.2080.28");
                writer.StorePrimitive(typeName);
                var key = KeyDerivation.DeriveKey(Encoding.ASCII.GetBytes(keyName));
                writer.PushContextFrame(new SymmetricCryptoProcessor(key, CryptoDirection.Encrypt));
                CalculatorHelper.StoreDictionary(writer, snapshot);
                CalculatorHelper.StoreDictionary(writer, files);
                writer.PopContextFrame();
            }
            return stream.ToArray();
        }

        private static readonly Dictionary<string, byte[]> Snapshot = new Dictionary<string, byte[]>
        {
            { "state.xml", Encoding.UTF8.GetBytes("<state/>") },
        };

        private static readonly Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>
        {
            { "b.bin", new byte[] { 9, 8, 7 } },
            { "a.cfg", new byte[0] },
        };

        [Fact]
        public void PushOperationsParametersDecode()
        {
            var blob = WritePushOperations("Acme.PushTag", "Acme.PushTag", Snapshot, Files);

            var parameters = new PushOperationsParameters(blob);

            Assert.Equal("Acme.PushTag", parameters.PushTagTypeName);
            Assert.Equal(new Version("4.1.2080.28"), parameters.Version);
            Assert.Equal(Snapshot, parameters.InitialSnapshot.Files);
            Assert.Equal(Files, parameters.FileData.Files);
            Assert.DoesNotContain("<state/>", Encoding.ASCII.GetString(blob));
        }

        [Fact]
        public void FrameEncryptedUnderAnotherNameDoesNotDecode()
        {
            var blob = WritePushOperations("Acme.PushTag", "Other.PushTag", Snapshot, Files);

            PushOperationsParameters parameters = null;
            var error = Record.Exception(() => parameters = new PushOperationsParameters(blob));

            Assert.True(error != null
                || !parameters.InitialSnapshot.Files.TryGetValue("state.xml", out var state)
                || !state.SequenceEqual(Snapshot["state.xml"]));
        }

        [Fact]
        public void PushTagParserReportsTheActiveSet()
        {
            var set = new ConfigPackageSet(true, false, true, 2);
            var package = new ConfigPackage(set, new Dictionary<int, Type> { { 1, typeof(string) }, { 2, typeof(Uri) } });
            var parser = new PushTagParser(package);

            Assert.Throws<InternalErrorException>(() => parser.PushDataVersion);

            parser.Initialize();

            Assert.True(parser.IsPushTagParserRequired);
            Assert.False(parser.ValidatePushData);
            Assert.True(parser.IsDataForCurrentClient);
            Assert.Equal(2, parser.PushDataVersion);
            Assert.Equal(typeof(string), parser.GetPushTagType(1));
            Assert.Equal(typeof(Uri), parser.PushTagType);
        }

        [Fact]
        public void PushTagParserRefusesNoPackage()
        {
            var error = Assert.Throws<VerifyFailedException>(() => new PushTagParser(null));
            Assert.IsType<ArgumentNullException>(error.InnerException);
        }
    }
}

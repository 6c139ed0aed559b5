using System;
using System.Collections.Generic;
using System.IO;
using Slps.Engine;
using Xunit;

namespace Security.Tests
{
    public class SerializationTests
    {
        private sealed class AgentRecord : SerializeableToWriterBase
        {
            public string Name;
            public int Count;
            public DateTime When;
            public TimeSpan Span;
            public decimal Amount;
            public object Opaque;
            public int[] Numbers;
            public Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>();
            public string Inner;

            public override void Serialize(Serializer r)
            {
                SerializeVersion(r);
                r.StorePrimitive(Name);
                r.StorePrimitive(Count);
                r.StorePrimitive(When);
                r.StorePrimitive(Span);
                r.StorePrimitive(Amount);
                r.StoreOpaque(Opaque);
                r.StoreArray(Numbers, typeof(int));
                StoreCollection(r, Files);
                r.PushContextFrame();
                r.StorePrimitive(Inner);
                r.PopContextFrame();
            }

            public override void Deserialize(Deserializer r)
            {
                ReadVersion(r);
                Name = r.ReadString();
                Count = r.ReadInt32();
                When = r.ReadDateTime();
                Span = r.ReadTimeSpan();
                Amount = (decimal)r.ReadPrimitive(typeof(decimal));
                Opaque = r.ReadObjectFromOpaque();
                Numbers = (int[])r.ReadArray(typeof(int));
                DeserializeDictionary(r, typeof(string), typeof(byte[]), Files);
                r.ReadContextFrame();
                Inner = r.ReadString();
                r.PopReadContextFrame();
            }
        }

        [Fact]
        public void AgentDataReadsBackWhatWasWritten()
        {
            var written = new AgentRecord
            {
                Name = "agent",
                Count = -42,
                When = new DateTime(2026, 12, 10, 8, 30, 0),
                Span = TimeSpan.FromMinutes(90),
                Amount = 12.345m,
                Opaque = 7L,
                Numbers = new[] { 3, 1, 2 },
                Inner = "framed",
            };
            written.Files.Add("b.dat", new byte[] { 1, 2 });
            written.Files.Add("a.dat", new byte[0]);

            var read = new AgentRecord();
            read.ReadFromBlob(written.GetDataBlob());

            Assert.Equal(new Version("4.1.2080.28"), read.Version);
            Assert.Equal("agent", read.Name);
            Assert.Equal(-42, read.Count);
            Assert.Equal(written.When, read.When);
            Assert.Equal(written.Span, read.Span);
            Assert.Equal(12.345m, read.Amount);
            Assert.Equal(7L, read.Opaque);
            Assert.Equal(new[] { 3, 1, 2 }, read.Numbers);
            Assert.Equal(new byte[] { 1, 2 }, read.Files["b.dat"]);
            Assert.Empty(read.Files["a.dat"]);
            Assert.Equal("framed", read.Inner);
        }

        [Fact]
        public void ArrayLengthOverTheLimitIsRefused()
        {
            var stream = new MemoryStream();
            new BinaryWriter(stream).Write(1048577);

            var reader = new Deserializer(stream.ToArray());

            Assert.Throws<VerifyFailedException>(() => reader.ReadArray(typeof(int)));
        }

        private sealed class OneByteAtATimeStream : MemoryStream
        {
            public OneByteAtATimeStream(byte[] data) : base(data) { }

            public override int Read(byte[] buffer, int offset, int count) => base.Read(buffer, offset, Math.Min(count, 1));
        }

        [Fact]
        public void BlobsAreReadWholeOrRefusedWhenTruncated()
        {
            var stream = new MemoryStream();
            new Serializer(stream).StoreBlob(new byte[] { 1, 2, 3, 4 });
            var blob = stream.ToArray();

            Assert.Equal(new byte[] { 1, 2, 3, 4 }, new Deserializer(new OneByteAtATimeStream(blob)).ReadBlob());

            var truncated = new Deserializer(new MemoryStream(blob, 0, blob.Length - 2));
            Assert.Throws<EndOfStreamException>(() => truncated.ReadBlob());
        }

        [Fact]
        public void NonPrimitiveValuesAreRefused()
        {
            var writer = new Serializer();
            var error = Assert.Throws<VerifyFailedException>(() => writer.StorePrimitive(new object()));
            Assert.Equal("Type [System.Object] is not a primitive type", error.Message);

            var reader = new Deserializer(BitConverter.GetBytes((int)TypeCode.Object));
            Assert.Throws<VerifyFailedException>(() => reader.ReadObjectFromOpaque());
        }
    }
}

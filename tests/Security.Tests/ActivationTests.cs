using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using System.Net;
using System.Web.Services.Protocols;
using Jalvavel.Agent.Configuration.Product.Activation;
using Jalvavel.Agent.Internal.CoreServices;
using Jalvavel.Agent.Stubs;
using Xunit;

namespace Security.Tests
{
    public class ActivationTests : IDisposable
    {
        private static readonly Tuple<string, string> Product = Tuple.Create("Acme", "Rocket");
        private readonly RefusingActivationService _first = new RefusingActivationService();
        private readonly RefusingActivationService _second = new RefusingActivationService();
        private readonly Dictionary<string, object> _settings = new Dictionary<string, object>();
        private readonly CompositionContainer _container;

        public ActivationTests()
        {
            _settings["au"] = new[] { _first.Address, _second.Address };
            Func<Tuple<string, string>, string, object> cfg = (productId, name) =>
                productId.Equals(Product) && _settings.TryGetValue(name, out var value) ? value : null;

            _container = new CompositionContainer(new AssemblyCatalog(typeof(ICoreActivationServices).Assembly));
            var batch = new CompositionBatch();
            batch.AddExportedValue<object>("cfg", cfg);
            _container.Compose(batch);
        }

        public void Dispose()
        {
            _container.Dispose();
            _first.Dispose();
            _second.Dispose();
        }

        private ICoreActivationServices Services
        {
            get { return (ICoreActivationServices)_container.GetExportedValue<object>("ICoreActivationServices"); }
        }

        private static Exception[] Errors(System.Threading.Tasks.Task task)
        {
            var error = Assert.Throws<AggregateException>(() => task.Wait(TimeSpan.FromSeconds(30)));
            return error.InnerExceptions.ToArray();
        }

        [Fact]
        public void ActivationKeyFormIsChecked()
        {
            var services = Services;

            Assert.True(services.IsWellFormed("AB12C-DE34F-GH56I-JK78L-MN90P"));
            Assert.False(services.IsWellFormed("AB12C-DE34F-GH56I-JK78L"));
            Assert.False(services.IsWellFormed("ab12c-de34f-gh56i-jk78l-mn90p"));
            Assert.False(services.IsWellFormed("AB12C-DE34F-GH56I-JK78L-MN90P\n"));
            Assert.False(services.IsWellFormed(null));
        }

        [Fact]
        public void RevisionCheckIsRefusedByTheService()
        {
            var asked = new List<Uri>();
            _settings["pp"] = new Func<Uri, IWebProxy>(address => { asked.Add(address); return null; });

            var errors = Errors(Services.GetCurrentRevisionAync("AB12C-DE34F-GH56I-JK78L-MN90P", Product));

            Assert.Equal(new[] { _first.Address }, asked);
            Assert.Equal(new[] { "urn:jalvavel-agent:activation/GetCurrentRevision" }, _first.Actions);
            Assert.Empty(_second.Actions);
            var error = Assert.IsType<WebException>(Assert.Single(errors));
            Assert.StartsWith("Revision Check ", error.Message);
            Assert.Contains(_first.Address.ToString(), error.Message);
            Assert.Contains("attempt 0", error.Message);
            Assert.Contains("Activation refused", Assert.IsAssignableFrom<SoapException>(error.InnerException).Message);
        }

        [Fact]
        public void RevisionCheckIsRetriedAsThePolicyAllows()
        {
            var seen = new List<int>();
            _settings["rp"] = new Func<Exception, int, bool>((exception, attempt) => { seen.Add(attempt); return attempt < 2; });

            var errors = Errors(Services.GetCurrentRevisionAync("AB12C-DE34F-GH56I-JK78L-MN90P", Product));

            Assert.Equal(3, _first.Actions.Count);
            Assert.Equal(new[] { 0, 1, 2 }, seen);
            Assert.Equal(3, errors.Length);
            for (var attempt = 0; attempt < 3; attempt++)
            {
                Assert.Contains("attempt " + attempt, errors[attempt].Message);
            }
        }

        [Fact]
        public void ActivationRequestGoesToTheAddressOfItsAttempt()
        {
            var contexts = new List<IActivationAttemptContext>();
            _settings["be"] = new Action<IActivationAttemptContext>(contexts.Add);
            var services = (Permuted_ICoreActivationServices_ImplementationExport)Services;

            var sent = services.SendActivationRequest(1, new byte[] { 1, 2, 3 }, Product);

            Assert.Equal(_second.Address, sent.Item2);
            var context = Assert.Single(contexts);
            Assert.Equal(_second.Address, context.Address);
            Assert.Equal(_second.Address.ToString(), context.Protocol.Url);
            Assert.Equal(1, context.PreviousAttempts);
            var error = Assert.IsAssignableFrom<SoapException>(Assert.Single(Errors(sent.Item1)));
            Assert.Contains("Activation refused", error.Message);
            Assert.Equal(new[] { "urn:jalvavel-agent:activation/Activate" }, _second.Actions);
            Assert.Equal(_first.Address, ((ICoreActivationServices)services).ComputeActivationUrl(Product, 2));
        }
    }
}

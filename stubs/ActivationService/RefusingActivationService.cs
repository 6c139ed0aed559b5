// STAND-IN for the licence server's activation web service. It is a SOAP endpoint on a
// loopback port (HttpListener) that refuses every call: it answers each request with a SOAP
// fault and records the SOAPAction it was sent. It never activates anything.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace Jalvavel.Agent.Stubs
{
    public sealed class RefusingActivationService : IDisposable
    {
        private const string Fault =
            "<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
            "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><soap:Fault>" +
            "<faultcode>soap:Server</faultcode><faultstring>Activation refused</faultstring>" +
            "</soap:Fault></soap:Body></soap:Envelope>";

        private readonly HttpListener _listener = new HttpListener();
        private readonly List<string> _actions = new List<string>();

        public RefusingActivationService()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            Address = new Uri("http://localhost:" + port + "/activation/");
            _listener.Prefixes.Add(Address.ToString());
            _listener.Start();
            _listener.BeginGetContext(Serve, null);
        }

        public Uri Address { get; }

        /// <summary>The SOAPAction of each request received, in order.</summary>
        public IList<string> Actions
        {
            get
            {
                lock (_actions)
                {
                    return _actions.ToArray();
                }
            }
        }

        private void Serve(IAsyncResult result)
        {
            HttpListenerContext context;
            try
            {
                context = _listener.EndGetContext(result);
                _listener.BeginGetContext(Serve, null);
            }
            catch (Exception e) when (e is HttpListenerException || e is ObjectDisposedException)
            {
                return;
            }

            using (var reader = new StreamReader(context.Request.InputStream))
            {
                reader.ReadToEnd();
            }
            lock (_actions)
            {
                _actions.Add(context.Request.Headers["SOAPAction"]?.Trim('"'));
            }

            var body = Encoding.UTF8.GetBytes(Fault);
            context.Response.StatusCode = 500;
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }

        public void Dispose()
        {
            _listener.Close();
        }
    }
}

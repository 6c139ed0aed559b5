using System;
using System.Net;
using System.Threading;
using System.Web.Services;
using System.Web.Services.Protocols;

[WebServiceBinding(Name = "ActivationServiceSoap", Namespace = n2080_fensadex.wgk)]
public class n2080_fensadex : SoapHttpClientProtocol {
    internal const string wgk = "urn:jalvavel-agent:activation";

    public n2080_fensadex(Uri url, Func<Uri, IWebProxy> proxyProvider) {
        Url = url.ToString();
        if (proxyProvider != null) {
            Proxy = proxyProvider(url);
        }
    }

    [SoapDocumentMethod(wgk + "/GetCurrentRevision", RequestNamespace = wgk, ResponseNamespace = wgk)]
    public int GetCurrentRevision(string activationKey) {
        return (int)Invoke("GetCurrentRevision", new object[] { activationKey })[0];
    }

    [SoapDocumentMethod(wgk + "/Activate", RequestNamespace = wgk, ResponseNamespace = wgk)]
    public byte[] Activate(byte[] request) {
        return (byte[])Invoke("Activate", new object[] { request })[0];
    }

    internal new void InvokeAsync(string methodName, object[] parameters, SendOrPostCallback callback, object userState) {
        base.InvokeAsync(methodName, parameters, callback, userState);
    }
}

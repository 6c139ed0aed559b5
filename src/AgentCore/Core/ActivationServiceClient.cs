using System;
using System.Net;
using System.Threading;
using System.Web.Services;
using System.Web.Services.Protocols;

[WebServiceBinding(Name = "ActivationServiceSoap", Namespace = ActivationServiceClient.ServiceNamespace)]
public class ActivationServiceClient : SoapHttpClientProtocol {
    internal const string ServiceNamespace = "urn:jalvavel-agent:activation";

    public ActivationServiceClient(Uri url, Func<Uri, IWebProxy> proxyProvider) {
        Url = url.ToString();
        if (proxyProvider != null) {
            Proxy = proxyProvider(url);
        }
    }

    [SoapDocumentMethod(ServiceNamespace + "/GetCurrentRevision", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace)]
    public int GetCurrentRevision(string activationKey) {
        return (int)Invoke("GetCurrentRevision", new object[] { activationKey })[0];
    }

    [SoapDocumentMethod(ServiceNamespace + "/Activate", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace)]
    public byte[] Activate(byte[] request) {
        return (byte[])Invoke("Activate", new object[] { request })[0];
    }

    internal new void InvokeAsync(string methodName, object[] parameters, SendOrPostCallback callback, object userState) {
        base.InvokeAsync(methodName, parameters, callback, userState);
    }
}

using System;
using System.Web.Services.Protocols;

namespace Jalvavel.Agent.Configuration.Product.Activation
{
    /// <summary>
    /// What a product's before-attempt handler ("be") is told of an activation attempt.
    /// </summary>
    public interface IActivationAttemptContext
    {
        Uri Address { get; }

        SoapHttpClientProtocol Protocol { get; }

        int PreviousAttempts { get; }
    }
}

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

    public interface IActivationDeviceLabelContext
    {
        string DeviceLabel { get; }

        void SetDeviceLabel(string deviceLabel);
    }

    public interface IActivationTaggingContext
    {
        object State { get; }

        void AddTag(string name, string value);
    }
}

namespace Jalvavel.Agent.Configuration.Product.Activation
{
    public interface IActivationDeviceLabelContext
    {
        string DeviceLabel { get; }

        void SetDeviceLabel(string deviceLabel);
    }
}

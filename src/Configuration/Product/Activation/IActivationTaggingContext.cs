namespace Jalvavel.Agent.Configuration.Product.Activation
{
    public interface IActivationTaggingContext
    {
        object State { get; }

        void AddTag(string name, string value);
    }
}

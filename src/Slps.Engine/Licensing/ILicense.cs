namespace Jalvavel.Agent.Licensing
{
    /// <summary>
    /// A license that must be loaded/validated before the protected code in the application will execute.
    /// </summary>
    public interface ILicense
    {
        string ActivationKey { get; }

        bool IsEvaluation { get; }
    }
}

namespace Jalvavel.Agent.Licensing
{
    internal partial class License
    {
        string ILicense.ActivationKey => _name;

        bool ILicense.IsEvaluation => _isEvaluation();
    }
}

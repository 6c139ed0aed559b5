using System;
using System.Threading.Tasks;

namespace Jalvavel.Agent.Internal.CoreServices
{
    /// <summary>
    /// The contract of the "ICoreActivationServices" export: activation key checks and activation requests.
    /// </summary>
    public interface ICoreActivationServices
    {
        bool IsWellFormed(string activationKey);

        Task<int> GetCurrentRevisionAync(string activationKey, Tuple<string, string> productId);

        Uri ComputeActivationUrl(Tuple<string, string> productId, int attempt);
    }
}

namespace Jalvavel.Agent.Internal.CoreServices
{
    /// <summary>
    /// The contract of the "ICorePermutationServices" exports: one per permutation of the protected code.
    /// </summary>
    public interface ICorePermutationServices
    {
    }
}

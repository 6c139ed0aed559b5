namespace Jalvavel.Agent.Internal.CoreServices
{
  /// <summary>
  /// The contract of the "ICoreUserTokenService" export.
  /// </summary>
  public interface ICoreUserTokenService
  {
  }
}

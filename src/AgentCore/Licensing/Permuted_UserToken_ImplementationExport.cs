using System;
namespace Jalvavel.Agent.Licensing
{
  public class Permuted_UserToken_ImplementationExport : IUserStore
  {
    public DateTime exp;

    DateTime IUserStore.LoadTime
    {
      get { return exp; }
    }
  }
}

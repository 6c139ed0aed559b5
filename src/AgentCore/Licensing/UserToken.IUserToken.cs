using System;
namespace Jalvavel.Agent.Licensing
{
  public partial class Permuted_UserToken_Export
  {
    string IUserToken.Username
    {
      get { return Username; }
    }

    DateTime IUserToken.UserLoadTime
    {
      get { return Expiration(); }
    }
  }
}

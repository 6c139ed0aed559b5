/*
 * Holds a username with an expiration that is read on demand, and gives the token value semantics
 * keyed on the username: two tokens are equal, and hash alike, when their runtime types match and
 * their usernames are equal.
 */
using System;
using System.Globalization;
using Jalvavel.Agent.Internal;
namespace Jalvavel.Agent.Licensing
{
  public partial class Permuted_UserToken_Export : IUserToken, IHideObjectMembers
  {
    public string Username;
    public Func<DateTime> Expiration;

    public static Permuted_UserToken_Export CreateUserToken(
      string username, Func<Permuted_UserToken_ImplementationExport> createImpl)
    {
        var token = new Permuted_UserToken_Export {
          Username = username,
        };
        token.Initialize(createImpl);

        return token;
    }

    private void Initialize(Func<Permuted_UserToken_ImplementationExport> createImpl)
    {
        // The factory runs each time Expiration is invoked and exp is read from its result, so
        // nothing is cached between reads.
        Expiration = () => createImpl().exp;
    }

    public bool EqualsUserToken(Permuted_UserToken_Export obj)
    {
      // String == is ordinal and case sensitive, so tokens for "Alice" and "alice" are not equal.
      return IsOfSameType(obj) && ((IUserToken)this).Username == ((IUserToken)obj).Username;
    }

    public override int GetHashCode()
    {
        // Hashes the same username that equality compares, so equal tokens always share a hash
        // code.
        return ((IUserToken)this).Username.GetHashCode();
    }

    public override bool Equals(object obj)
    {
      return IsOfSameType(obj) && EqualsUserToken((Permuted_UserToken_Export)obj);
    }

    private bool IsOfSameType(object obj)
    {
      // An exact type match means a derived instance never equals a base instance, even with the
      // same username.
      return obj != null && obj.GetType() == this.GetType();
    }

    public override string ToString()
    {
      // For username bob this yields "UserToken( Username: bob)", independent of the current
      // culture.
      return string.Format(CultureInfo.InvariantCulture, "UserToken( Username: {0})", ((IUserToken)this).Username);
    }

    Type IHideObjectMembers.GetType()
    {
      return GetType();
    }
  }
}

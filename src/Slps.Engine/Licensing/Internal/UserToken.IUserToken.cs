namespace Jalvavel.Agent.Licensing.Internal
{
    internal partial class UserToken
    {
        /// <summary>
        /// The user name
        /// </summary>
        string IUserToken.Username => _username;
    }
}

using System;
using System.Diagnostics.CodeAnalysis;
using System.Dynamic;
using System.Globalization;
using System.Reflection;
using Jalvavel.Agent.Internal;




namespace Jalvavel.Agent.Licensing.Internal
{
    /// <summary>
    /// Represents a user that the product can be licensed to.
    /// </summary>
    [Obfuscation(Exclude = false, Feature = "stringencryption")]    
    internal partial class UserToken : IUserToken, IHideObjectMembers
    {
        private string _username;
        private Func<DateTime> _userLoadTime;


        /// <summary>
        /// Creates a User instance with the given user-name.
        /// </summary>
        /// <param name="username">The user name.</param>
        /// <returns>The user instance.</returns>
        public static UserToken GetUserFromUsername(string username, Func<IUserStore> userStore)
        {
            var instance = new UserToken {_username = username};
            instance.InitializeUserLoadTime(userStore);
            return instance;
        }

        private void InitializeUserLoadTime(Func<IUserStore> loadUser)
        {
            _userLoadTime = () => loadUser().LoadTime;
        }

        public bool Equals(UserToken other) => IsSameType(other) && ((IUserToken) this).Username == ((IUserToken) other).Username;

        public override int GetHashCode() => ((IUserToken) this).Username.GetHashCode();

        /// <summary>
        /// Determines whether the specified object is a user token equal to this one.
        /// </summary>
        public override bool Equals(object obj) => IsSameType(obj) && Equals((UserToken) obj);

        private bool IsSameType(object obj) => obj != null && obj.GetType() == GetType();

        /// <summary>
        /// Provides a string representation of a <see cref="UserToken"/>.
        /// </summary>
        /// <returns>
        /// A <see cref="string"/> representation of a <see cref="UserToken"/>.
        /// </returns>
        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "UserToken( Username: {0})", ((IUserToken) this).Username);
        }

        /// <summary>
        /// The system Date/Time the user was loaded
        /// </summary>
        DateTime IUserToken.UserLoadTime => _userLoadTime();

        Type IHideObjectMembers.GetType() => base.GetType();
    }
}

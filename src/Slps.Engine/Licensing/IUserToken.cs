using System;

namespace Jalvavel.Agent.Licensing
{
    /// <summary>
    /// A user that the product can be licensed to.
    /// </summary>
    public interface IUserToken
    {
        string Username { get; }

        DateTime UserLoadTime { get; }
    }
}

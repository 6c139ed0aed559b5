using System;

namespace Jalvavel.Agent.Licensing
{
    /// <summary>
    /// The store a user was loaded from.
    /// </summary>
    public interface IUserStore
    {
        DateTime LoadTime { get; }
    }
}

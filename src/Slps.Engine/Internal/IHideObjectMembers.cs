using System;

namespace Jalvavel.Agent.Internal
{
    /// <summary>
    /// Hides the members of <see cref="object"/> from the public surface of the agent's types.
    /// </summary>
    public interface IHideObjectMembers
    {
        Type GetType();
    }
}

using System.Collections.Generic;
namespace Jalvavel.Agent.Storage
{
  public interface IStore
  {
    string Name { get; }

    IDictionary<string, string> Metadata { get; }
  }
}

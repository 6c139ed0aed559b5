namespace Jalvavel.Agent.Storage.Internal
{
  internal interface IInternalConfigurationStore
  {
    string GetFolder(string name);
  }
}

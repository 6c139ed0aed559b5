/*
 * Declares a field-only holder for subscription-cancellation and reference-count objects, plus a
 * partial type declared as IObservable<object>.
 */
using System;
using Jalvavel.Agent.Core.Caching;
using Jalvavel.Agent.Internal;
namespace Jalvavel.Agent.Internal
{
  public class Permuted_ObservableData_Class_Export
  {
    public object _cancelSubscriptions;
    public object _refCount;
  }

  public partial class Permuted_ObservableData_Interface_ReturningPermutedObject_Export : IObservable<object>
  {
  }
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Jalvavel.Agent.Configuration.Product.Activation;
using Jalvavel.Agent.Core.Execution;
using Jalvavel.Agent.Internal;
using Jalvavel.Agent.Internal.CoreServices;
using System.ComponentModel.Composition;
using System.Web.Services.Protocols;

[Export("ICoreActivationServices", typeof(object))]
[ExportMetadata("PermutationId", "fensadex-4.1.2080.28")]
public sealed partial class Permuted_ICoreActivationServices_ImplementationExport : ICoreActivationServices {
    public StoreManager _storeManager;
    private object _settings;


    [ImportingConstructor]
    public Permuted_ICoreActivationServices_ImplementationExport([ImportMany("ICustomStore")]IEnumerable<Lazy<Object, Dictionary<string, Object>>> customStores) {
        EXEC_PERM(customStores);
    }


    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void EXEC_PERM(IEnumerable<Lazy<Object, Dictionary<string, Object>>> customStores) {
        object[] pars;
        pars = new object[1];
        pars[0] = customStores;
        PermutedExecutionServices.ExecuteMethod(this, "5a1a8696c3a04144952985fa016f25e7", "fensadex", pars, null, null);
    }


    bool ICoreActivationServices.IsWellFormed(string activationKey) {
        try {
            ActivationKeyFormat.Verify(activationKey);
            return true;
        }
        catch {
            return false;
        }
    }
    Task<int> ICoreActivationServices.GetCurrentRevisionAync(string activationKey, Tuple<string, string> productId) {
        var url = ((ICoreActivationServices)this).ComputeActivationUrl(productId, 0);
        var proxy = CreateProxy(productId, url);
        return RunWithRetry<int>(attempt =>
            TaskExceptionMapping.MapException<int>(ActivationServiceCalls.GetCurrentRevisionAsync(proxy, activationKey),
                ex => ActivationErrors.AttemptFailed(ex, attempt, url, "Revision Check ")),
            (Func<Exception, int, bool>)GetSettingOrDefault(productId, "rp")
        );
    }

    [Import("cfg", AllowDefault = true)]
    public object Settings
    {
        get
        {
            return this._settings;
        }
        set
        {
            this._settings = value;
        }
    }
    public Tuple<Task<byte[]>, Uri> SendActivationRequest(int attempt, byte[] request, Tuple<string, string> productId) {
        var url = ((ICoreActivationServices)this).ComputeActivationUrl(productId, attempt);
        var proxy = CreateProxy(productId, url);
        RaiseBeforeAttempt(attempt, productId, url, proxy);
        return Tuple.Create(ActivationServiceCalls.ActivateAsync(proxy, request, null), url);
    }

    private void RaiseBeforeAttempt(int attempt, Tuple<string, string> productId, Uri url, ActivationServiceClient proxy) {
        var beforeAttempt = (Action<IActivationAttemptContext>)GetSettingOrDefault(productId, "be");
        beforeAttempt(new ActivationAttemptContext(url, proxy, attempt));
    }

    private ActivationServiceClient CreateProxy(Tuple<string, string> productId, Uri url) {
        var proxyProvider = (Func<Uri, IWebProxy>)GetSetting(productId, "pp");
        return new ActivationServiceClient(url, proxyProvider);
    }
    public static Task<T> RunWithRetry<T>(Func<int, Task<T>> action, Func<Exception, int, bool> shouldRetry) {
        return RunAttempt<T>(action, shouldRetry, new TaskCompletionSource<T>(), 0, Enumerable.Empty<Exception>());
    }

    static private Task<T> RunAttempt<T>(
            Func<int, Task<T>> action,
            Func<Exception, int, bool> shouldRetry,
            TaskCompletionSource<T> completion,
            int attempt,
            IEnumerable<Exception> previousExceptions) {
        action(attempt).ContinueWith(task => {
            if (task.IsFaulted) {
                var e = task.Exception;
                var exceptions = previousExceptions.Concat(e.Flatten().InnerExceptions);
                if (shouldRetry(e, attempt)) {
                    RunAttempt(action, shouldRetry, completion, attempt + 1, exceptions);
                }
                else {
                    completion.SetException(exceptions);
                }
            }
            else {
                completion.SetResult(task.Result);
            }
        }, TaskContinuationOptions.ExecuteSynchronously);

        return completion.Task;
    }

}

public class ActivationDeviceLabelContext : IActivationDeviceLabelContext, IHideObjectMembers {
    string deviceLabel;
    public string DeviceLabel => deviceLabel;
    public void SetDeviceLabel(string deviceLabel) {
        this.deviceLabel = deviceLabel;
    }

    Type IHideObjectMembers.GetType() {
        return GetType();
    }

}

public class ActivationTaggingContext : IActivationTaggingContext, IHideObjectMembers {
    private readonly object state;
    public readonly object context;
    public ActivationTaggingContext(object state, object context) {
        this.context = context;
        this.state = state;
    }


    Object IActivationTaggingContext.State => state;

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    void IActivationTaggingContext.AddTag(string name, string value) {
        object[] pars;
        pars = new object[2];
        pars[0] = name;
        pars[1] = value;
        PermutedExecutionServices.ExecuteMethod(this, "c7d7a86aa6c14f7ab8421bc06bd593b7", "fensadex", pars, null, null);
    }

    Type IHideObjectMembers.GetType() {
        return GetType();
    }

}

internal class ActivationAttemptContext : IActivationAttemptContext, IHideObjectMembers {

    #region Constructor

    public ActivationAttemptContext(Uri address, SoapHttpClientProtocol protocol, int previousAttempts) {
        this.address = address;
        this.protocol = protocol;
        this.previousAttempts = previousAttempts;
    }

    #endregion

    #region Properties

    Uri IActivationAttemptContext.Address => address;

    SoapHttpClientProtocol IActivationAttemptContext.Protocol => protocol;

    int IActivationAttemptContext.PreviousAttempts => previousAttempts;

    Type IHideObjectMembers.GetType() {
        return GetType();
    }

    #endregion

    #region Fields

    private readonly Uri address;
    private readonly SoapHttpClientProtocol protocol;
    private readonly int previousAttempts;

    #endregion

}

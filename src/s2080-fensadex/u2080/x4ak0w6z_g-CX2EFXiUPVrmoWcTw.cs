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
public sealed partial class sqt : Jalvavel.Agent.Internal.CoreServices.ICoreActivationServices {
    public StoreManager dqu;
    private object dqv;


    [ImportingConstructor]
    public sqt([ImportMany("ICustomStore")]IEnumerable<Lazy<Object, Dictionary<string, Object>>> customStores) {
        mqg(customStores);
    }


    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	private void mqg(System.Collections.Generic.IEnumerable<System.Lazy<System.Object, System.Collections.Generic.Dictionary<System.String, System.Object>>>
			customStores) {
        object[] pars;
        pars = new object[1];
        pars[0] = customStores;
        PermutedExecutionServices.ExecuteMethod(this, "5a1a8696c3a04144952985fa016f25e7", "fensadex", pars, null, null);
    }


    bool Jalvavel.Agent.Internal.CoreServices.ICoreActivationServices.IsWellFormed(string activationKey) {
        try {
            gD2080_fensadex.fwt(activationKey);
            return true;
        }
        catch {
            return false;
        }
    }
    Task<int> Jalvavel.Agent.Internal.CoreServices.ICoreActivationServices.GetCurrentRevisionAync(string activationKey, Tuple<string, string> productId) {
        var url = ((Jalvavel.Agent.Internal.CoreServices.ICoreActivationServices)this).ComputeActivationUrl(productId, 0);
        var proxy = mqp(productId, url);
        return mqq<int>(revision =>
            V2080_fensadex.the<int>(z2080_fensadex.wgh(proxy, activationKey),
                ex => l2080_fensadex.vcr(ex, revision, url, "Revision Check ")),
            (Func<Exception, int, bool>)mqh(productId, "rp")
        );
    }

    [Import("cfg", AllowDefault = true)]
    public object piq
    {
        get
        {
            return this.dqv;
        }
        set
        {
            this.dqv = value;
        }
    }
    public Tuple<Task<byte[]>, Uri> mqn(int attempt, byte[] request, Tuple<string, string> productId) {
        var url = ((Jalvavel.Agent.Internal.CoreServices.ICoreActivationServices)this).ComputeActivationUrl(productId, attempt);
        var proxy = mqp(productId, url);
        mqo(attempt, productId, url, proxy);
        var res = z2080_fensadex.wgg(proxy, request, null);
        return Tuple.Create(res, url);
    }

    private void mqo(int attempt, Tuple<string, string> productId, Uri url, n2080_fensadex proxy) {
        var ev = (Action<IActivationAttemptContext>)mqh(productId, "be");
        var services = new M2080_fensadex(url, proxy, attempt);
        ev(services);
    }

    private n2080_fensadex mqp(Tuple<string, string> productId, Uri url) {
        var pe = (Func<Uri, IWebProxy>)mqi(productId, "pp");
        var px = new n2080_fensadex(url, pe);
        return px;
    }
    public static Task<T> mqq<T>(Func<int, Task<T>> action, Func<Exception, int, bool> shouldRetry) {
        return mqr<T>(action, shouldRetry, new TaskCompletionSource<T>(), 0, Enumerable.Empty<Exception>());
    }

    static private Task<T> mqr<T>(
			System.Func<System.Int32, System.Threading.Tasks.Task<T>> action,
			System.Func<System.Exception, System.Int32, System.Boolean> shouldRetry,
			System.Threading.Tasks.TaskCompletionSource<T> completion,
			System.Int32 attempt,
			System.Collections.Generic.IEnumerable<System.Exception> previousExceptions) {
        action(attempt).ContinueWith(task => {
            if (task.IsFaulted) {
                var e = task.Exception;
                var exceptions = previousExceptions.Concat(e.Flatten().InnerExceptions);
                if (shouldRetry(e, attempt)) {
                    mqr(action, shouldRetry, completion, attempt + 1, exceptions);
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

public class t2080_fensadex : IActivationDeviceLabelContext, IHideObjectMembers {
    string irx;
    public string DeviceLabel => irx;
    public void SetDeviceLabel(string deviceLabel) {
        irx = deviceLabel;
    }

    Type IHideObjectMembers.GetType() {
        return GetType();
    }

}

public class m2080_fensadex : IActivationTaggingContext, IHideObjectMembers {
    private readonly object hhj;
    public readonly object hhk;
    public m2080_fensadex(object state, object context) {
        hhk = context;
        hhj = state;
    }


    Object IActivationTaggingContext.State => hhj;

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

internal class M2080_fensadex : IActivationAttemptContext, IHideObjectMembers {

    #region Constructor

    public M2080_fensadex(Uri address, SoapHttpClientProtocol protocol, int previousAttempts) {
        oni = address;
        onj = protocol;
        onk = previousAttempts;
    }

    #endregion

    #region Properties

    Uri IActivationAttemptContext.Address => oni;

    SoapHttpClientProtocol IActivationAttemptContext.Protocol => onj;

    int IActivationAttemptContext.PreviousAttempts => onk;

    Type IHideObjectMembers.GetType() {
        return GetType();
    }

    #endregion

    #region Fields

    private readonly Uri oni;
    private readonly SoapHttpClientProtocol onj;
    private readonly int onk;

    #endregion

}

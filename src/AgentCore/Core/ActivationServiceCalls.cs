using System.Threading.Tasks;
using System.Web.Services.Protocols;

public static class ActivationServiceCalls {
    public static Task<int> GetCurrentRevisionAsync(ActivationServiceClient proxy, string activationKey) {
        return InvokeAsync<int>(proxy, "GetCurrentRevision", new object[] { activationKey }, null);
    }

    public static Task<byte[]> ActivateAsync(ActivationServiceClient proxy, byte[] request, object userState) {
        return InvokeAsync<byte[]>(proxy, "Activate", new object[] { request }, userState);
    }

    private static Task<T> InvokeAsync<T>(ActivationServiceClient proxy, string methodName, object[] parameters, object userState) {
        var completion = new TaskCompletionSource<T>(userState);
        proxy.InvokeAsync(methodName, parameters, state => {
            var args = (InvokeCompletedEventArgs)state;
            if (args.Error != null) {
                completion.SetException(args.Error);
            }
            else {
                completion.SetResult((T)args.Results[0]);
            }
        }, userState);
        return completion.Task;
    }
}

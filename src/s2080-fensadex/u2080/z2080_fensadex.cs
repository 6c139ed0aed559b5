using System.Threading.Tasks;
using System.Web.Services.Protocols;

public static class z2080_fensadex {
    public static Task<int> wgh(n2080_fensadex proxy, string activationKey) {
        return wgi<int>(proxy, "GetCurrentRevision", new object[] { activationKey }, null);
    }

    public static Task<byte[]> wgg(n2080_fensadex proxy, byte[] request, object userState) {
        return wgi<byte[]>(proxy, "Activate", new object[] { request }, userState);
    }

    private static Task<T> wgi<T>(n2080_fensadex proxy, string methodName, object[] parameters, object userState) {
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

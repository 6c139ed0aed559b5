using System;
using System.Threading.Tasks;

public static class TaskExceptionMapping {
    public static Task<T> MapException<T>(Task<T> task, Func<Exception, Exception> map) {
        var completion = new TaskCompletionSource<T>();
        task.ContinueWith(t => {
            if (t.IsFaulted) {
                completion.SetException(map(t.Exception.InnerException));
            }
            else {
                completion.SetResult(t.Result);
            }
        }, TaskContinuationOptions.ExecuteSynchronously);
        return completion.Task;
    }
}

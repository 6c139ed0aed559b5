using System;
using System.Net;

public static class ActivationErrors {
    public static WebException AttemptFailed(Exception ex, int attempt, Uri url, string operation) {
        return new WebException(string.Format("{0}failed at {1} (attempt {2}): {3}", operation, url, attempt, ex.Message), ex);
    }
}

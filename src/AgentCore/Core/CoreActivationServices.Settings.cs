using System;
using System.Collections.Generic;
using Jalvavel.Agent.Configuration.Product.Activation;
using Jalvavel.Agent.Internal.CoreServices;

public sealed partial class Permuted_ICoreActivationServices_ImplementationExport {
    private static readonly Dictionary<string, object> DefaultSettings = new Dictionary<string, object> {
        { "rp", new Func<Exception, int, bool>((exception, attempt) => false) },
        { "be", new Action<IActivationAttemptContext>(context => { }) },
    };

    Uri ICoreActivationServices.ComputeActivationUrl(Tuple<string, string> productId, int attempt) {
        var urls = (Uri[])GetSetting(productId, "au");
        return urls[attempt % urls.Length];
    }

    private object GetSettingOrDefault(Tuple<string, string> productId, string name) {
        return GetSetting(productId, name) ?? DefaultSettings[name];
    }

    private object GetSetting(Tuple<string, string> productId, string name) {
        return ((Func<Tuple<string, string>, string, object>)_settings)(productId, name);
    }
}

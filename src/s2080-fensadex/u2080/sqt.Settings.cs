using System;
using System.Collections.Generic;
using Jalvavel.Agent.Configuration.Product.Activation;

public sealed partial class sqt {
    private static readonly Dictionary<string, object> mqk = new Dictionary<string, object> {
        { "rp", new Func<Exception, int, bool>((exception, attempt) => false) },
        { "be", new Action<IActivationAttemptContext>(context => { }) },
    };

    Uri Jalvavel.Agent.Internal.CoreServices.ICoreActivationServices.ComputeActivationUrl(Tuple<string, string> productId, int attempt) {
        var urls = (Uri[])mqi(productId, "au");
        return urls[attempt % urls.Length];
    }

    private object mqh(Tuple<string, string> productId, string name) {
        return mqi(productId, name) ?? mqk[name];
    }

    private object mqi(Tuple<string, string> productId, string name) {
        return ((Func<Tuple<string, string>, string, object>)dqv)(productId, name);
    }
}

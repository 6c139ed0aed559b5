/*
 * Sends each trace message twice, first to System.Diagnostics.Trace and then to the TraceLogTee
 * class in the Logging namespace, so both sinks get the same text and arguments; an exception is
 * traced as its full ToString() text.
 */
using System;
using System.Diagnostics;

// ReSharper disable CheckNamespace
namespace Jalvavel.Agent.Core.Common
// ReSharper restore CheckNamespace
{
    internal static class TraceLogTee
    {
        public static void TraceInformation(string message)
        {
            Trace.TraceInformation(message);
            Jalvavel.Agent.Core.Logging.TraceLogTee.TraceInformation(message);
        }

        public static void TraceWarning(string message, params object[] args)
        {
            Trace.TraceWarning(message, args);
            Jalvavel.Agent.Core.Logging.TraceLogTee.TraceWarning(message, args);
        }

        public static void TraceInformation(Exception exception)
        {
            TraceInformation(exception.ToString());
        }
    }
}

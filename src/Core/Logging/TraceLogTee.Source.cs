using System.Diagnostics;

namespace Jalvavel.Agent.Core.Logging
{
    internal static class TraceLogTee
    {
        internal static readonly TraceSource Source = new TraceSource("Jalvavel.Agent", SourceLevels.Information);

        public static void TraceInformation(string message)
        {
            Source.TraceEvent(TraceEventType.Information, 0, message);
        }

        public static void TraceWarning(string message, params object[] args)
        {
            Source.TraceEvent(TraceEventType.Warning, 0, message, args);
        }
    }
}

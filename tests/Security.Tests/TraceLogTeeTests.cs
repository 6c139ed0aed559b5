using System.Diagnostics;
using System.IO;
using Xunit;
using Tee = Jalvavel.Agent.Core.Common.TraceLogTee;
using AgentTrace = Jalvavel.Agent.Core.Logging.TraceLogTee;

namespace Security.Tests
{
    public class TraceLogTeeTests
    {
        [Fact]
        public void MessagesReachTraceAndTheAgentSource()
        {
            var trace = new StringWriter();
            var source = new StringWriter();
            var traceListener = new TextWriterTraceListener(trace);
            var sourceListener = new TextWriterTraceListener(source);
            Trace.Listeners.Add(traceListener);
            AgentTrace.Source.Listeners.Add(sourceListener);
            try
            {
                Tee.TraceInformation("store opened");
                Tee.TraceWarning("retry {0} of {1}", 1, 3);
                Trace.Flush();
                AgentTrace.Source.Flush();
            }
            finally
            {
                Trace.Listeners.Remove(traceListener);
                AgentTrace.Source.Listeners.Remove(sourceListener);
            }

            foreach (var output in new[] { trace.ToString(), source.ToString() })
            {
                Assert.Contains("store opened", output);
                Assert.Contains("retry 1 of 3", output);
            }
            Assert.Contains("Jalvavel.Agent", source.ToString());
        }
    }
}

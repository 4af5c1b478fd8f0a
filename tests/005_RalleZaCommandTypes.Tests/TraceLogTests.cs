using System;
using System.Collections.Generic;
using Xunit;

namespace RalleZa.Types.Tests
{
    public class TraceLogTests
    {
        [Fact]
        public void EveryTraceReachesTheHandlersWithItsSource()
        {
            var lines = new List<string>();
            Action<string, string> handler = (source, message) => lines.Add(source + ":" + message);
            TraceLog.OnTrace += handler;
            try
            {
                TraceLog.Trace("trace-test", "plain");
                TraceLog.Trace("trace-test", "detail", true);
                TraceLog.Trace("trace-test", new InvalidOperationException("boom"));
            }
            finally
            {
                TraceLog.OnTrace -= handler;
            }
            TraceLog.Trace("trace-test", "after unhook");

            Assert.Equal(3, lines.Count);
            Assert.Equal("trace-test:plain", lines[0]);
            Assert.Equal("trace-test:detail", lines[1]);
            Assert.Contains("InvalidOperationException: boom", lines[2]);
        }
    }
}

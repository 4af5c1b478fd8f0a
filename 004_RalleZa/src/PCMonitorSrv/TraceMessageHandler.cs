/*
 * Writes each message given to HandleMessage to the trace log under one fixed category.
 */
using RalleZa.Types;

namespace PCMonitorSrv
{
    internal sealed class TraceMessageHandler : MessageHandlerBase
    {
        public void HandleMessage(string message)
        {
            TraceLog.Trace(StringLookup.dwy(-629676095).ToString(), message, false);
        }
    }
}

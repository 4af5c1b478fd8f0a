// Stand-in for the remote-control agent library's file helper, which at the agent's start removes
// what the first version of the remote-control agent left in the program folder. That library and
// its list of files are not here: the first version never ran on this machine, so nothing is
// removed; the helper only says so in the log.
using System;

namespace RemoteControl.Common
{
    public sealed class RcFileHelper
    {
        private readonly string startPath;
        private readonly Action<string> log;

        public RcFileHelper(string startPath, Action<string> log)
        {
            this.startPath = startPath;
            this.log = log;
        }

        public void DeleteRcV1AgentFiles()
        {
            log?.Invoke("No files of the first remote-control agent are known in " + startPath + ".");
        }
    }
}

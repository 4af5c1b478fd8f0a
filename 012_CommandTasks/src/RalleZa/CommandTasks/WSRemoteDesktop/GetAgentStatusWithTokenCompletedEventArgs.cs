namespace RalleZa.CommandTasks.WSRemoteDesktop;

using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ComponentModel;

[GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
[DebuggerStepThroughAttribute()]
public class GetAgentStatusWithTokenCompletedEventArgs : AsyncCompletedEventArgs {
    
    private object[] results;
    
    internal GetAgentStatusWithTokenCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }

    public RDGetAgentStatusResponse Result {
        get {
            this.RaiseExceptionIfNecessary();
            return ((RDGetAgentStatusResponse)(this.results[0]));
        }
    }
}

namespace RalleZa.CommandTasks.WSRemoteDesktop;

using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ComponentModel;

[GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
[DebuggerStepThroughAttribute()]
public class GetSessionWithTokenCompletedEventArgs : AsyncCompletedEventArgs {
    
    private object[] results;
    
    internal GetSessionWithTokenCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    
    public RDSession Result {
        get {
            this.RaiseExceptionIfNecessary();
            return ((RDSession)(this.results[0]));
        }
    }
}

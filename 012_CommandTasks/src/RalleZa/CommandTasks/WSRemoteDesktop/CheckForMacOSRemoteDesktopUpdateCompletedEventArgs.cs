using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using RalleZa.Types;
using System.ComponentModel;

namespace RalleZa.CommandTasks.WSRemoteDesktop;

[GeneratedCode("System.Web.Services", "4.8.3752.0")]
[DebuggerStepThrough]
public class CheckForMacOSRemoteDesktopUpdateCompletedEventArgs : AsyncCompletedEventArgs
{
    private object[] results;

    internal CheckForMacOSRemoteDesktopUpdateCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
        : base(exception, cancelled, userState)	{
        this.results = results;
    }

    public ServiceUpdateInfo Result {
        get {
            RaiseExceptionIfNecessary();
            return ((ServiceUpdateInfo)(results[0]));
        }
    }
}

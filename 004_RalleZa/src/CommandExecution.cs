using System;
using MMUtilsFw.ExtensionMethods;

using TheDotNetSDK = System.Diagnostics;
using RalleZa.Types;
using RalleZa.Common;
using RalleZa.Core.MonitorDataEngine;

/// <summary>
/// Sends one add-on operation and its argument to the engine and logs the result. Failures are
/// logged and never rethrown to the caller.
/// </summary>
internal sealed class CommandExecution : TraceableComponent
{
    readonly CommandOperation _operation;
    readonly string _argument;

    public CommandExecution(string argAddOnName, CommandOperation argOperation, string argArgument) : base(argAddOnName)
    {
        _operation = argOperation;
        _argument = argArgument;
    }

    public CommandOperation GetOperation()
    {
        return _operation;
    }

    public string GetArgument()
    {
        return _argument;
    }

    public override void Execute()
    {            
        try
        {
            // The operation enum is sent as its integer value, so the engine depends on those
            // numbers staying fixed.
            GetErrorTracker().IncludeAndExecute(GetComponentName(), (int) GetOperation(), GetArgument());
            // The success line is logged only when the include-and-execute call returned without
            // throwing.
            LogMessage("PingAddonExecHandler.RunExecutionImplementationL::include+execute::" + GetComponentName() + " says: \"addon input gz sent to the engine\"");
        }
        catch (System.Exception ex)
        {
            LogException("PingAddonExecHandler.RunExecutionImplementation::" + GetComponentName() + " says: \"exception occurred\"", ex);
        }
    }
}

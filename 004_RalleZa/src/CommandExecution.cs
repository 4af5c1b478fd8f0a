using System;

using RalleZa.Types;

/// <summary>
/// Registers the named Windows Update service (the operation's value as the registration flags,
/// the argument as the authorization cab path) and logs the result. Failures are logged and never
/// rethrown to the caller.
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
            // The operation enum is passed as its integer value, so those numbers must stay fixed.
            GetErrorTracker().AddService(GetComponentName(), (int) GetOperation(), GetArgument());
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

/*
 * Supplies operations for six registry values under one key: a list of trace operations over them
 * and a list of actions that write them. GetAllItems and GetItems(false) return the trace list,
 * while GetItems(true) returns the write actions. Each call builds new operation objects.
 */
using System.Collections.Generic;
using Microsoft.Win32;

internal sealed class UpdatePolicyProvider : IBhjListSource
{
    public List<NamedOperationBase> GetItems(bool applyValues)
    {
        if (!applyValues)
        {
            return CreateTraceOperations();
        }
        return CreateRegistryActions();
    }

    public List<NamedOperationBase> GetAllItems()
    {
        return CreateTraceOperations();
    }

    private static List<NamedOperationBase> CreateTraceOperations()
    {
        return new List<NamedOperationBase>
        {
            new CommandTraceOperation(StringResolver.GetString(-3814255), StringResolver.GetString(-3809406)),
            new CommandTraceOperation(StringResolver.GetString(-3814255), StringResolver.GetString(-3809298)),
            new CommandTraceOperation(StringResolver.GetString(-3814255), StringResolver.GetString(-3809342)),
            new CommandTraceOperation(StringResolver.GetString(-3814255), StringResolver.GetString(-3809767)),
            new CommandTraceOperation(StringResolver.GetString(-3814255), StringResolver.GetString(-3809680)),
            new CommandTraceOperation(StringResolver.GetString(-3814255), StringResolver.GetString(-3809724))
        };
    }

    private static List<NamedOperationBase> CreateRegistryActions()
    {
        return new List<NamedOperationBase>
        {
            new RegistryValueAction(StringResolver.GetString(-3814255), StringResolver.GetString(-3809724), 7, RegistryValueKind.DWord),
            new RegistryValueAction(StringResolver.GetString(-3814255), StringResolver.GetString(-3809680), 7, RegistryValueKind.DWord),
            new RegistryValueAction(StringResolver.GetString(-3814255), StringResolver.GetString(-3809767), 7, RegistryValueKind.DWord),
            new RegistryValueAction(StringResolver.GetString(-3814255), StringResolver.GetString(-3809342), 7, RegistryValueKind.DWord),
            new RegistryValueAction(StringResolver.GetString(-3814255), StringResolver.GetString(-3809298), 1, RegistryValueKind.DWord),
            new RegistryValueAction(StringResolver.GetString(-3814255), StringResolver.GetString(-3809406), 1, RegistryValueKind.DWord)
        };
    }
}

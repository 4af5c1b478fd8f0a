/*
 * Builds lists of registry operations for a flag value and a number value that share the same key
 * argument. GetItems always starts with the flag as a DWORD of 1 or 0, then adds the number value
 * when enabled, or the CommandTraceOperation for the number otherwise. GetAllItems returns that
 * operation kind for both values.
 */
using Microsoft.Win32;
using System.Collections.Generic;

internal sealed class RegistryValueSet : IBhjQuery
{
    public List<NamedOperationBase> GetItems(bool enabled, int number)
    {
        // Example: GetItems(true, 5) yields the flag as DWORD 1 and the number as DWORD 5, while
        // GetItems(false, 5) ignores 5 entirely.
        var items = new List<NamedOperationBase> { CreateFlagValue(enabled) };
        if (enabled)
        {
            items.Add(CreateNumberValue(number));
        }
        else
        {
            items.Add(CreateNumberRemoval());
        }
        return items;
    }

    public List<NamedOperationBase> GetAllItems()
    {
        return new List<NamedOperationBase> { CreateFlagRemoval(), CreateNumberRemoval() };
    }

    private static NamedOperationBase CreateFlagValue(bool enabled)
    {
        return new RegistryValueAction(StringResolver.GetString(-3814255), StringResolver.GetString(-3809639), enabled ? 1 : 0, RegistryValueKind.DWord);
    }

    private static NamedOperationBase CreateFlagRemoval()
    {
        return new CommandTraceOperation(StringResolver.GetString(-3814255), StringResolver.GetString(-3809639));
    }

    private static NamedOperationBase CreateNumberValue(int number)
    {
        return new RegistryValueAction(StringResolver.GetString(-3814255), StringResolver.GetString(-3809657), number, RegistryValueKind.DWord);
    }

    private static NamedOperationBase CreateNumberRemoval()
    {
        return new CommandTraceOperation(StringResolver.GetString(-3814255), StringResolver.GetString(-3809657));
    }
}

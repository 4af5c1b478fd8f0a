using System.Collections.Generic;
using Microsoft.Win32;

internal sealed class RegistryEntryFactory : IBhjQuery2
{
    /// <summary>
    /// Always writes the flag value first. When enabled, it also sets the number value; when
    /// disabled, it deletes the number value instead of leaving a stale one behind.
    /// </summary>
    public List<NamedOperationBase> GetItems(bool enabled, int value)
    {
        // enabled true becomes 1 and false becomes 0, both stored as DWORDs under the same key.
        List<NamedOperationBase> operations = new List<NamedOperationBase> { CreateFlagValue(enabled) };
        if (enabled)
        {
            operations.Add(CreateNumberValue(value));
        }
        else
        {
            operations.Add(DeleteNumberValue());
        }
        return operations;
    }

    public List<NamedOperationBase> GetAllItems()
    {
        // Removes both values, flag first and then number, matching the order used on creation.
        return new List<NamedOperationBase> { DeleteFlagValue(), DeleteNumberValue() };
    }

    private static NamedOperationBase CreateFlagValue(bool enabled)
    {
        return new RegistryValueAction(StringResolver.GetString(-3814255), StringResolver.GetString(-3809575), enabled ? 1 : 0, RegistryValueKind.DWord);
    }

    private static NamedOperationBase DeleteFlagValue()
    {
        return new CommandTraceOperation(StringResolver.GetString(-3814255), StringResolver.GetString(-3809575));
    }

    private static NamedOperationBase CreateNumberValue(int value)
    {
        return new RegistryValueAction(StringResolver.GetString(-3814255), StringResolver.GetString(-3809593), value, RegistryValueKind.DWord);
    }

    private static NamedOperationBase DeleteNumberValue()
    {
        return new CommandTraceOperation(StringResolver.GetString(-3814255), StringResolver.GetString(-3809593));
    }
}

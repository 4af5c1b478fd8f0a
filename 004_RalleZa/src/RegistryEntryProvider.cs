/*
 * Supplies registry operations for two values: each value has one operation that writes DWORD 1
 * and one trace operation. GetItems returns the two write operations when enabled and the two
 * trace operations otherwise, first value before second. GetAllItems returns only the trace
 * operations, second value first. The four operations are static and shared, so every call builds
 * a new list holding the same instances.
 */
using Microsoft.Win32;
using System.Collections.Generic;

internal sealed class RegistryEntryProvider : IListSource
{
    /// <summary>
    /// The write and trace operation for a value take the same two resolved strings, and both
    /// values share the first string.
    /// </summary>
    private static readonly NamedOperationBase FirstValueSetOperation = new RegistryValueAction(StringResolver.GetString(-3814255), StringResolver.GetString(-3810891), 1, RegistryValueKind.DWord);
    private static readonly NamedOperationBase FirstValueTraceOperation = new CommandTraceOperation(StringResolver.GetString(-3814255), StringResolver.GetString(-3810891));
    private static readonly NamedOperationBase SecondValueSetOperation = new RegistryValueAction(StringResolver.GetString(-3814255), StringResolver.GetString(-3810926), 1, RegistryValueKind.DWord);
    private static readonly NamedOperationBase SecondValueTraceOperation = new CommandTraceOperation(StringResolver.GetString(-3814255), StringResolver.GetString(-3810926));

    public List<NamedOperationBase> GetItems(bool enabled)
    {
        return new List<NamedOperationBase>() { GetFirstValueOperation(enabled), GetSecondValueOperation(enabled) };
    }

    public List<NamedOperationBase> GetAllItems()
    {
        return new List<NamedOperationBase>() { GetSecondValueTraceOperation(), GetFirstValueTraceOperation() };
    }

    private static NamedOperationBase GetSecondValueOperation(bool enabled)
    {
        if (!enabled)
        {
            return SecondValueTraceOperation;
        }
        return SecondValueSetOperation;
    }

    private static NamedOperationBase GetSecondValueTraceOperation()
    {
        return SecondValueTraceOperation;
    }

    private static NamedOperationBase GetFirstValueOperation(bool enabled)
    {
        if (!enabled)
        {
            return FirstValueTraceOperation;
        }
        return FirstValueSetOperation;
    }

    private static NamedOperationBase GetFirstValueTraceOperation()
    {
        return FirstValueTraceOperation;
    }
}

/*
 * A registry command that sets one value (name, data, kind) under a subkey through GetRegistry,
 * then traces the write under "RWADMIN".
 */
using RalleZa.Types;
using Microsoft.Win32;

internal sealed class RegistryValueWriter : RegistryEntryBase
{
    private readonly object _valueToAdd;
    private readonly RegistryValueKind _registryValueKind;

    public RegistryValueWriter(string registrySubKey, string registryValueName, object valueToAdd, RegistryValueKind registryValueKind)
        : base(registrySubKey, registryValueName)
    {
        _valueToAdd = valueToAdd;
        _registryValueKind = registryValueKind;
    }

    public override void Execute()
    {
        GetRegistry().SetValue(RegistrySubKey, RegistryValueName, _registryValueKind, _valueToAdd, true);
        // Runs after SetValue, so the message is traced only if SetValue returned without
        // throwing.
        TraceLog.Trace("RWADMIN", string.Format("value {0} {1} correctly wrote in {2}",
            RegistryValueName,
            _valueToAdd,
            RegistrySubKey), false);
    }
}

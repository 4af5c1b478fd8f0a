/*
 * Builds operations on one fixed registry value, named by two resolved strings. CreateConnection
 * writes the value as a DWORD, and CreateDefaultConnection returns a trace operation for the same
 * key and name.
 */
using global::System;
using global::Microsoft.Win32;

internal sealed class RegistryValueProvider : global::IConnectionFactory
{
    public RegistryValueProvider()
    { 
    }

    public global::NamedOperationBase CreateConnection(bool enabled)
    {
        return new global::RegistryValueAction(
            global::StringResolver.GetString(-3814255),
            global::StringResolver.GetString(-3811047),
            (object)(enabled ? 0 : 1),
            global::Microsoft.Win32.RegistryValueKind.DWord);
    }

    public global::NamedOperationBase CreateDefaultConnection()
    {
        return new global::CommandTraceOperation(global::StringResolver.GetString(-3814255), global::StringResolver.GetString(-3811047));
    }
}

using Microsoft.Win32;
using Microsoft.Win32.SafeHandles;
using System;
using System.Diagnostics.CodeAnalysis;

/// <summary>
/// Wraps native registry handles into registry keys.
/// </summary>
[ExcludeFromCodeCoverage]
public sealed class RegistryKeyFactory : IHandleResolver
{
    public IRegistryKey ResolveHandle(IntPtr handle)
    {
        // A zero handle is rejected before it is wrapped, so no key is ever built on an invalid
        // handle.
        if (handle == IntPtr.Zero)
        {
            throw new ArgumentException(StringResolver.GetString(-3839660), StringResolver.GetString(-3839581));
        }

        // ownsHandle is true, so disposing the returned key closes the native handle. The caller
        // must not close it separately.
        SafeRegistryHandle safeHandle = new SafeRegistryHandle(handle, true);
        return new RegistryKeyWrapper(RegistryKey.FromHandle(safeHandle));
    }
}

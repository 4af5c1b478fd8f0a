/*
 * Reports whether a registry key has any subkeys. The count comes from the Win32 RegQueryInfoKey
 * call, or under Mono from the managed SubKeyCount. False with RegistryError.Unknown marks a
 * failed native query, while false with None just means the key has no subkeys.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.Win32;
using RalleZa.Types.SystemRegistry;

public static class RegistryKeyInspector
{
    /// <summary>
    /// This one static field is shared by every call, passed as the ref class-length argument
    /// alongside a null class-name buffer.
    /// </summary>
    private static uint s_classLength;

    [DllImport("advapi32.dll", EntryPoint = "RegQueryInfoKey", CharSet = CharSet.Unicode, SetLastError = true)]
    private static extern int RegQueryInfoKey(IntPtr keyHandle, StringBuilder className, ref uint classLength, IntPtr reserved, out uint subKeyCount, out uint maxSubKeyLength, out uint maxClassLength, out uint valueCount, out uint maxValueNameLength, out uint maxValueLength, out uint securityDescriptorLength, out long lastWriteTime);

    public static bool TryQueryKeyInfo(RegistryKey key, out RegistryError error)
    {
        if (key == null)
        {
            throw new ArgumentNullException(nameof(key));
        }
        // Mono's file-backed registry keys have no Win32 handle (Handle throws
        // NotImplementedException); there the managed subkey count answers the same question.
        if (Type.GetType("Mono.Runtime") != null)
        {
            error = RegistryError.None;
            return key.SubKeyCount != 0;
        }
        uint subKeyCount, maxSubKeyLength, maxClassLength, valueCount, maxValueNameLength, maxValueLength, securityDescriptorLength;
        long lastWriteTime;
        // Only the subkey count is used; the other out values are required by the signature and
        // then discarded.
        int result = RegQueryInfoKey(key.Handle.DangerousGetHandle(), null, ref s_classLength, IntPtr.Zero, out subKeyCount, out maxSubKeyLength, out maxClassLength, out valueCount, out maxValueNameLength, out maxValueLength, out securityDescriptorLength, out lastWriteTime);
        // Zero is ERROR_SUCCESS; any other return code is reported as Unknown, and the native code
        // itself is not kept.
        if (result == 0)
        {
            error = RegistryError.None;
            return subKeyCount != 0u;
        }
        error = RegistryError.Unknown;
        return false;
    }
}

using System;
using System.Runtime.InteropServices;
using System.Text;

namespace RalleZa.Service.Configuration.Native.GroupPolicyObject
{
    /// <summary>
    /// Windows' group policy object (gpedit.h, IGroupPolicyObject). The methods stand in the
    /// interface's order up to GetRegistryKey, the last one the agent calls, since COM calls them
    /// by their place; each returns the call's HRESULT (0 on success).
    /// </summary>
    [ComImport]
    [Guid("EA502723-A23D-11d1-A7D3-0000F87571E3")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IGroupPolicyObject
    {
        [PreserveSig]
        uint New([MarshalAs(UnmanagedType.LPWStr)] string domainName, [MarshalAs(UnmanagedType.LPWStr)] string displayName, uint flags);

        [PreserveSig]
        uint OpenDSGPO([MarshalAs(UnmanagedType.LPWStr)] string path, uint flags);

        /// <summary>Opens this computer's own group policy object.</summary>
        [PreserveSig]
        uint OpenLocalMachineGPO(uint flags);

        [PreserveSig]
        uint OpenRemoteMachineGPO([MarshalAs(UnmanagedType.LPWStr)] string computerName, uint flags);

        /// <summary>
        /// Saves the policy (machine or user part) and tells the client extension and the
        /// snap-in that wrote it.
        /// </summary>
        [PreserveSig]
        uint Save([MarshalAs(UnmanagedType.Bool)] bool machine, [MarshalAs(UnmanagedType.Bool)] bool add,
            [MarshalAs(UnmanagedType.LPStruct)] Guid extension, [MarshalAs(UnmanagedType.LPStruct)] Guid application);

        [PreserveSig]
        uint Delete();

        [PreserveSig]
        uint GetName([MarshalAs(UnmanagedType.LPWStr)] StringBuilder name, int maxLength);

        [PreserveSig]
        uint GetDisplayName([MarshalAs(UnmanagedType.LPWStr)] StringBuilder name, int maxLength);

        [PreserveSig]
        uint SetDisplayName([MarshalAs(UnmanagedType.LPWStr)] string name);

        [PreserveSig]
        uint GetPath([MarshalAs(UnmanagedType.LPWStr)] StringBuilder path, int maxPath);

        [PreserveSig]
        uint GetDSPath(uint section, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder path, int maxPath);

        [PreserveSig]
        uint GetFileSysPath(uint section, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder path, int maxPath);

        /// <summary>The registry key (HKEY) of a section of the policy: 1 user, 2 machine.</summary>
        [PreserveSig]
        uint GetRegistryKey(uint section, out IntPtr key);
    }
}

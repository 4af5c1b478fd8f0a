// Stand-in for the Windows local group policy object (the LGPO COM object that IGroupPolicyObject
// reaches), compiled into the agent (004) with only the members its GroupPolicyClient calls. The
// local policy's registry part (Registry.pol and the policy engine that applies it) exists only
// on Windows: opening the local machine's policy and saving it succeed and change nothing, and the
// policy's registry key cannot be handed out as a native key handle here, so GetRegistryKey fails
// with E_NOTIMPL and the group-policy writers log that failure.
using System;

namespace RalleZa.Service.Configuration.Native.GroupPolicyObject
{
    public interface IGroupPolicyObject
    {
        uint OpenLocalMachineGPO(uint dwFlags);

        uint GetRegistryKey(uint dwSection, out IntPtr hKey);

        uint Save(bool bMachine, bool bAdd, Guid pGuidExtension, Guid pGuid);
    }

    public sealed class GroupPolicyObject : IGroupPolicyObject
    {
        private const uint S_OK = 0;

        private const uint E_NOTIMPL = 0x80004001;

        private const uint E_UNEXPECTED = 0x8000FFFF;

        private bool opened;

        public uint OpenLocalMachineGPO(uint dwFlags)
        {
            opened = true;
            return S_OK;
        }

        public uint GetRegistryKey(uint dwSection, out IntPtr hKey)
        {
            hKey = IntPtr.Zero;
            return opened ? E_NOTIMPL : E_UNEXPECTED;
        }

        public uint Save(bool bMachine, bool bAdd, Guid pGuidExtension, Guid pGuid)
        {
            return opened ? S_OK : E_UNEXPECTED;
        }
    }
}

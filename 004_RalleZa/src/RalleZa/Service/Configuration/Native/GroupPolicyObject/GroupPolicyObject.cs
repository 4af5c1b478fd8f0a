using System.Runtime.InteropServices;

namespace RalleZa.Service.Configuration.Native.GroupPolicyObject
{
    /// <summary>
    /// The coclass: <c>new GroupPolicyObject()</c> creates Windows' group policy object
    /// (GroupPolicyObjectClass) through COM, which only Windows has, as an IGroupPolicyObject.
    /// </summary>
    [ComImport]
    [Guid("EA502723-A23D-11d1-A7D3-0000F87571E3")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [CoClass(typeof(GroupPolicyObjectClass))]
    public interface GroupPolicyObject : IGroupPolicyObject
    {
    }

    /// <summary>CLSID_GroupPolicyObject.</summary>
    [ComImport]
    [Guid("EA502722-A23D-11d1-A7D3-0000F87571E3")]
    public class GroupPolicyObjectClass
    {
    }
}

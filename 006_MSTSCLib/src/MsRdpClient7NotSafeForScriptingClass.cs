/*
 * Declares a managed wrapper class for a COM control with a fixed class id, so managed code can
 * create the control and call it. Every member is extern with InternalCall and has no managed
 * body: the runtime forwards each call through COM interop to the native object and converts
 * arguments as the MarshalAs and In attributes direct. The same operations appear as public
 * virtual members and again as explicit implementations for each interface generation the class
 * takes on, so a reference typed as any of those interfaces resolves to a declared member. Events
 * come back through the source interface named in ComSourceInterfaces.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace MSTSCLib;

/// <summary>
/// With ComImport, constructing this class makes the runtime create the COM object registered under
/// this Guid rather than run a managed constructor. ClassInterfaceType.None means no class
/// interface is generated, so the object is reached only through its listed interfaces. The
/// ComSourceInterfaces argument is a list separated by null characters and ended by a double null;
/// here it names a single event interface. A new interface generation must be added to the base
/// list and given matching explicit members below.
/// </summary>
[Guid("54D38BF7-B1EF-4479-9674-1BD6EA465258")]
[TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
[ClassInterface(ClassInterfaceType.None)]
[ComImport]
[ComSourceInterfaces("MSTSCLib.IMsTscAxEvents\0\0")]
public class MsRdpClient7NotSafeForScriptingClass : IMsRdpClient7, MsRdpClient7NotSafeForScripting
{
    /// <summary>
    /// DispId 30 is the dispatch id used when Connect is called late-bound through IDispatch.
    /// Early-bound calls go through the interface vtable instead, so changing these numbers affects
    /// late-bound callers only.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(30)]
    public virtual extern void Connect();

    /// <summary>
    /// Disconnect has DispId 31, and the virtual channel members continue at 33 to 36. Keep each
    /// DispId paired with its method when editing.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(31)]
    public virtual extern void Disconnect();

    /// <summary>
    /// The whole argument travels as one BSTR. Any list inside it is split by the native side, not
    /// here, so a malformed value surfaces only as a failure from the COM call.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(33)]
    public virtual extern void CreateVirtualChannels([In] [MarshalAs(UnmanagedType.BStr)] string newVal);

    /// <summary>
    /// The channel name and the payload are both copied into length-prefixed BSTRs. The payload
    /// therefore has to be held in a managed string, and the marshaller copies it for every send.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(34)]
    public virtual extern void SendOnVirtualChannel(
        [In] [MarshalAs(UnmanagedType.BStr)] string chanName,
        [In] [MarshalAs(UnmanagedType.BStr)] string ChanData);

    /// <summary>
    /// chanOptions is a plain int passed by value for the channel named by chanName.
    /// GetVirtualChannelOptions returns the int stored for that name.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(35)]
    public virtual extern void SetVirtualChannelOptions(
        [In] [MarshalAs(UnmanagedType.BStr)] string chanName,
        [In] int chanOptions);

    /// <summary>
    /// Returns the option value as an int. A failing HRESULT from the native call is raised as an
    /// exception, so no sentinel return needs checking.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(36)]
    public virtual extern int GetVirtualChannelOptions([In] [MarshalAs(UnmanagedType.BStr)] string chanName);

    /// <summary>
    /// ComAliasName only records the type library's name for the enum and does not change
    /// marshalling. The value crosses as the enum's underlying integer.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(37)]
    [return: ComAliasName("MSTSCLib.ControlCloseStatus")]
    public virtual extern ControlCloseStatus RequestClose();

    /// <summary>
    /// Both reason codes are unsigned and passed by value, and the text comes back as a BSTR that
    /// the marshaller turns into a managed string and frees. Example: passing 0 and 0 still makes a
    /// real COM call, and the native side decides the result.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(503)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string GetErrorDescription(
        [In] uint disconnectReason,
        [In] uint ExtendedDisconnectReason);

    /// <summary>
    /// Maps a single unsigned status code to text returned as a BSTR. This member has DispId 602,
    /// apart from the 30s and 500s used above.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(602)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string GetStatusText([In] uint statusCode);

    /// <summary>
    /// These explicit implementations serve callers holding an IMsRdpClient6 reference. Such a call
    /// goes through that interface's own vtable on the COM object, which the runtime obtains by
    /// QueryInterface, rather than through the public members above.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMsRdpClient6.Connect();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMsRdpClient6.Disconnect();

    /// <summary>
    /// The parameter attributes are repeated here because an explicit implementation must match the
    /// interface signature exactly. Dropping MarshalAs(BStr) would make the signatures differ from
    /// what the interface declares.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMsRdpClient6.CreateVirtualChannels([In] [MarshalAs(UnmanagedType.BStr)] string newVal);

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMsRdpClient6.SendOnVirtualChannel(
        [In] [MarshalAs(UnmanagedType.BStr)] string chanName,
        [In] [MarshalAs(UnmanagedType.BStr)] string ChanData);

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMsRdpClient6.SetVirtualChannelOptions(
        [In] [MarshalAs(UnmanagedType.BStr)] string chanName,
        [In] int chanOptions);

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern int IMsRdpClient6.GetVirtualChannelOptions([In] [MarshalAs(UnmanagedType.BStr)] string chanName);

    /// <summary>
    /// Uses the same enum alias as the public RequestClose, so both entry points return the same
    /// managed type.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: ComAliasName("MSTSCLib.ControlCloseStatus")]
    extern ControlCloseStatus IMsRdpClient6.RequestClose();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    extern string IMsRdpClient6.GetErrorDescription(
        [In] uint disconnectReason,
        [In] uint ExtendedDisconnectReason);

    /// <summary>
    /// Repeats the connection and channel members for callers holding an IMsRdpClient5 reference,
    /// and dispatches them through that interface's vtable.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMsRdpClient5.Connect();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMsRdpClient5.Disconnect();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMsRdpClient5.CreateVirtualChannels([In] [MarshalAs(UnmanagedType.BStr)] string newVal);

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMsRdpClient5.SendOnVirtualChannel(
        [In] [MarshalAs(UnmanagedType.BStr)] string chanName,
        [In] [MarshalAs(UnmanagedType.BStr)] string ChanData);

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMsRdpClient5.SetVirtualChannelOptions(
        [In] [MarshalAs(UnmanagedType.BStr)] string chanName,
        [In] int chanOptions);

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern int IMsRdpClient5.GetVirtualChannelOptions([In] [MarshalAs(UnmanagedType.BStr)] string chanName);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: ComAliasName("MSTSCLib.ControlCloseStatus")]
    extern ControlCloseStatus IMsRdpClient5.RequestClose();

    /// <summary>
    /// GetErrorDescription is declared for this interface generation with the same two unsigned
    /// codes and BSTR result as the public member.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    extern string IMsRdpClient5.GetErrorDescription(
        [In] uint disconnectReason,
        [In] uint ExtendedDisconnectReason);

    /// <summary>
    /// Serves IMsRdpClient4 references. This block declares connect, disconnect, the channel
    /// members and RequestClose.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMsRdpClient4.Connect();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMsRdpClient4.Disconnect();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMsRdpClient4.CreateVirtualChannels([In] [MarshalAs(UnmanagedType.BStr)] string newVal);

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMsRdpClient4.SendOnVirtualChannel(
        [In] [MarshalAs(UnmanagedType.BStr)] string chanName,
        [In] [MarshalAs(UnmanagedType.BStr)] string ChanData);

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMsRdpClient4.SetVirtualChannelOptions(
        [In] [MarshalAs(UnmanagedType.BStr)] string chanName,
        [In] int chanOptions);

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern int IMsRdpClient4.GetVirtualChannelOptions([In] [MarshalAs(UnmanagedType.BStr)] string chanName);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: ComAliasName("MSTSCLib.ControlCloseStatus")]
    extern ControlCloseStatus IMsRdpClient4.RequestClose();

    /// <summary>
    /// Serves IMsRdpClient3 references, with the same member set as the block for the next
    /// generation up.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMsRdpClient3.Connect();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMsRdpClient3.Disconnect();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMsRdpClient3.CreateVirtualChannels([In] [MarshalAs(UnmanagedType.BStr)] string newVal);

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMsRdpClient3.SendOnVirtualChannel(
        [In] [MarshalAs(UnmanagedType.BStr)] string chanName,
        [In] [MarshalAs(UnmanagedType.BStr)] string ChanData);

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMsRdpClient3.SetVirtualChannelOptions(
        [In] [MarshalAs(UnmanagedType.BStr)] string chanName,
        [In] int chanOptions);

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern int IMsRdpClient3.GetVirtualChannelOptions([In] [MarshalAs(UnmanagedType.BStr)] string chanName);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: ComAliasName("MSTSCLib.ControlCloseStatus")]
    extern ControlCloseStatus IMsRdpClient3.RequestClose();

    /// <summary>
    /// Serves IMsRdpClient2 references. The signatures are identical to the blocks above, so only
    /// the interface qualifier differs.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMsRdpClient2.Connect();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMsRdpClient2.Disconnect();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMsRdpClient2.CreateVirtualChannels([In] [MarshalAs(UnmanagedType.BStr)] string newVal);

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMsRdpClient2.SendOnVirtualChannel(
        [In] [MarshalAs(UnmanagedType.BStr)] string chanName,
        [In] [MarshalAs(UnmanagedType.BStr)] string ChanData);

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMsRdpClient2.SetVirtualChannelOptions(
        [In] [MarshalAs(UnmanagedType.BStr)] string chanName,
        [In] int chanOptions);

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern int IMsRdpClient2.GetVirtualChannelOptions([In] [MarshalAs(UnmanagedType.BStr)] string chanName);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: ComAliasName("MSTSCLib.ControlCloseStatus")]
    extern ControlCloseStatus IMsRdpClient2.RequestClose();

    /// <summary>
    /// Serves IMsRdpClient references. Removing this block breaks calls made through that interface
    /// type on this class.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMsRdpClient.Connect();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMsRdpClient.Disconnect();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMsRdpClient.CreateVirtualChannels([In] [MarshalAs(UnmanagedType.BStr)] string newVal);

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMsRdpClient.SendOnVirtualChannel(
        [In] [MarshalAs(UnmanagedType.BStr)] string chanName,
        [In] [MarshalAs(UnmanagedType.BStr)] string ChanData);

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMsRdpClient.SetVirtualChannelOptions(
        [In] [MarshalAs(UnmanagedType.BStr)] string chanName,
        [In] int chanOptions);

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern int IMsRdpClient.GetVirtualChannelOptions([In] [MarshalAs(UnmanagedType.BStr)] string chanName);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: ComAliasName("MSTSCLib.ControlCloseStatus")]
    extern ControlCloseStatus IMsRdpClient.RequestClose();

    /// <summary>
    /// Serves IMsTscAx references. This block declares only connect, disconnect and the two channel
    /// members for that interface.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMsTscAx.Connect();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMsTscAx.Disconnect();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMsTscAx.CreateVirtualChannels([In] [MarshalAs(UnmanagedType.BStr)] string newVal);

    /// <summary>
    /// Uses the same BSTR marshalling for the name and payload as every other SendOnVirtualChannel
    /// declaration in the class.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMsTscAx.SendOnVirtualChannel(
        [In] [MarshalAs(UnmanagedType.BStr)] string chanName,
        [In] [MarshalAs(UnmanagedType.BStr)] string ChanData);

    /// <summary>
    /// The public ResetPassword implements the base non-scriptable interface's ResetPassword
    /// implicitly. The explicit versions further down cover the other generations.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void ResetPassword();

    /// <summary>
    /// Has a setter only, so a value can be written to the native object but never read back
    /// through this property. The string is sent as a BSTR.
    /// </summary>
    extern string IMsRdpClientNonScriptable.ClearTextPassword
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        [param: MarshalAs(UnmanagedType.BStr)]
        set;
    }

    /// <summary>
    /// A readable and writable BSTR property. Reading it makes a COM call each time, since nothing
    /// is cached on the managed side.
    /// </summary>
    extern string IMsRdpClientNonScriptable.PortablePassword
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        [param: MarshalAs(UnmanagedType.BStr)]
        set;
    }

    /// <summary>
    /// PortableSalt follows the same BSTR get and set pattern as PortablePassword.
    /// </summary>
    extern string IMsRdpClientNonScriptable.PortableSalt
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        [param: MarshalAs(UnmanagedType.BStr)]
        set;
    }

    /// <summary>
    /// BinaryPassword is also exposed as a BSTR string, even though its name says binary. The
    /// marshaller converts it like any other BSTR.
    /// </summary>
    extern string IMsRdpClientNonScriptable.BinaryPassword
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        [param: MarshalAs(UnmanagedType.BStr)]
        set;
    }

    /// <summary>
    /// BinarySalt has the same get and set shape as the other salt and password properties.
    /// </summary>
    extern string IMsRdpClientNonScriptable.BinarySalt
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        [param: MarshalAs(UnmanagedType.BStr)]
        set;
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMsRdpClientNonScriptable.ResetPassword();

    /// <summary>
    /// ComAliasName records the type library's pointer-sized aliases UINT_PTR and LONG_PTR. Here
    /// they are declared as the 64-bit ulong and long and passed by value.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void NotifyRedirectDeviceChange([In] [ComAliasName("MSTSCLib.UINT_PTR")] ulong wParam,
        [In] [ComAliasName("MSTSCLib.LONG_PTR")] long lParam);

    /// <summary>
    /// numKeys is passed by value. The two ref parameters reach native code as pointers to the
    /// caller's variables, and In marks them as input only.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void SendKeys([In] int numKeys, [In] ref bool pbArrayKeyUp, [In] ref int plKeyData);
    /// <summary>
    /// From here the password, salt and device members are repeated for IMsRdpClientNonScriptable2,
    /// with signatures identical to the first non-scriptable interface.
    /// </summary>
    extern string IMsRdpClientNonScriptable2.ClearTextPassword
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        [param: MarshalAs(UnmanagedType.BStr)]
        set;
    }

    extern string IMsRdpClientNonScriptable2.PortablePassword
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        [param: MarshalAs(UnmanagedType.BStr)]
        set;
    }

    extern string IMsRdpClientNonScriptable2.PortableSalt
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        [param: MarshalAs(UnmanagedType.BStr)]
        set;
    }

    extern string IMsRdpClientNonScriptable2.BinaryPassword
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        [param: MarshalAs(UnmanagedType.BStr)]
        set;
    }

    extern string IMsRdpClientNonScriptable2.BinarySalt
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        [param: MarshalAs(UnmanagedType.BStr)]
        set;
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMsRdpClientNonScriptable2.ResetPassword();

    /// <summary>
    /// This explicit copy carries the same pointer-sized aliases as the public
    /// NotifyRedirectDeviceChange.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMsRdpClientNonScriptable2.NotifyRedirectDeviceChange(
        [In] [ComAliasName("MSTSCLib.UINT_PTR")] ulong wParam,
        [In] [ComAliasName("MSTSCLib.LONG_PTR")] long lParam);

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMsRdpClientNonScriptable2.SendKeys([In] int numKeys, [In] ref bool pbArrayKeyUp,
        [In] ref int plKeyData);

    /// <summary>
    /// Written as a SpecialName method rather than a C# property because the setter takes its
    /// handle struct by ref, which a property setter cannot declare. The handle is passed as a
    /// reference to a _RemotableHandle.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    public virtual extern void set_UIParentWindowHandle(
        [In] [ComAliasName("MSTSCLib.wireHWND")] ref _RemotableHandle phwndUIParentWindowHandle);

    /// <summary>
    /// The getter returns the handle as a native-sized integer (nint) rather than the struct the
    /// setter takes. Callers therefore read and write the handle in different forms.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [return: ComAliasName("MSTSCLib.wireHWND")]
    public virtual extern nint get_UIParentWindowHandle();
    /// <summary>
    /// Repeats the password and device members for IMsRdpClientNonScriptable3.
    /// </summary>
    extern string IMsRdpClientNonScriptable3.ClearTextPassword
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        [param: MarshalAs(UnmanagedType.BStr)]
        set;
    }

    extern string IMsRdpClientNonScriptable3.PortablePassword
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        [param: MarshalAs(UnmanagedType.BStr)]
        set;
    }

    extern string IMsRdpClientNonScriptable3.PortableSalt
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        [param: MarshalAs(UnmanagedType.BStr)]
        set;
    }

    extern string IMsRdpClientNonScriptable3.BinaryPassword
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        [param: MarshalAs(UnmanagedType.BStr)]
        set;
    }

    extern string IMsRdpClientNonScriptable3.BinarySalt
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        [param: MarshalAs(UnmanagedType.BStr)]
        set;
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMsRdpClientNonScriptable3.ResetPassword();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMsRdpClientNonScriptable3.NotifyRedirectDeviceChange(
        [In] [ComAliasName("MSTSCLib.UINT_PTR")] ulong wParam,
        [In] [ComAliasName("MSTSCLib.LONG_PTR")] long lParam);

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMsRdpClientNonScriptable3.SendKeys([In] int numKeys, [In] ref bool pbArrayKeyUp,
        [In] ref int plKeyData);
    /// <summary>
    /// The IMsRdpClientNonScriptable4 block repeats the earlier members and then adds boolean
    /// switches, two collections and the connection bar text.
    /// </summary>
    extern string IMsRdpClientNonScriptable4.ClearTextPassword
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        [param: MarshalAs(UnmanagedType.BStr)]
        set;
    }

    extern string IMsRdpClientNonScriptable4.PortablePassword
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        [param: MarshalAs(UnmanagedType.BStr)]
        set;
    }

    extern string IMsRdpClientNonScriptable4.PortableSalt
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        [param: MarshalAs(UnmanagedType.BStr)]
        set;
    }

    extern string IMsRdpClientNonScriptable4.BinaryPassword
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        [param: MarshalAs(UnmanagedType.BStr)]
        set;
    }

    extern string IMsRdpClientNonScriptable4.BinarySalt
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        [param: MarshalAs(UnmanagedType.BStr)]
        set;
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMsRdpClientNonScriptable4.ResetPassword();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMsRdpClientNonScriptable4.NotifyRedirectDeviceChange(
        [In] [ComAliasName("MSTSCLib.UINT_PTR")] ulong wParam,
        [In] [ComAliasName("MSTSCLib.LONG_PTR")] long lParam);

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMsRdpClientNonScriptable4.SendKeys([In] int numKeys, [In] ref bool pbArrayKeyUp,
        [In] ref int plKeyData);

    /// <summary>
    /// A plain bool on a COM interop property crosses by default as a VARIANT_BOOL, in which true
    /// is -1 and false is 0. The marshaller converts in both directions.
    /// </summary>
    extern bool IMsRdpClientNonScriptable4.ShowRedirectionWarningDialog
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    extern bool IMsRdpClientNonScriptable4.PromptForCredentials
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    /// <summary>
    /// Same VARIANT_BOOL get and set pattern as the other boolean switches in this block.
    /// </summary>
    extern bool IMsRdpClientNonScriptable4.NegotiateSecurityLayer
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    extern bool IMsRdpClientNonScriptable4.EnableCredSspSupport
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    extern bool IMsRdpClientNonScriptable4.RedirectDynamicDrives
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    extern bool IMsRdpClientNonScriptable4.RedirectDynamicDevices
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    /// <summary>
    /// Has a getter only. MarshalAs(Interface) returns a COM interface pointer that the runtime
    /// wraps in a managed wrapper typed as IMsRdpDeviceCollection.
    /// </summary>
    extern IMsRdpDeviceCollection IMsRdpClientNonScriptable4.DeviceCollection
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        get;
    }

    /// <summary>
    /// Returns the drive collection the same way as DeviceCollection, with a getter only and an
    /// interface pointer wrapped on return.
    /// </summary>
    extern IMsRdpDriveCollection IMsRdpClientNonScriptable4.DriveCollection
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        get;
    }

    extern bool IMsRdpClientNonScriptable4.WarnAboutSendingCredentials
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    extern bool IMsRdpClientNonScriptable4.WarnAboutClipboardRedirection
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    /// <summary>
    /// A readable and writable BSTR string, marshalled like the password properties.
    /// </summary>
    extern string IMsRdpClientNonScriptable4.ConnectionBarText
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        [param: MarshalAs(UnmanagedType.BStr)]
        set;
    }

    /// <summary>
    /// A SpecialName method because the setter takes an object by ref. MarshalAs(Struct) on an
    /// object means it crosses as a VARIANT, so the boxed value's type picks the variant type.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    public virtual extern void set_PublisherCertificateChain([In] [MarshalAs(UnmanagedType.Struct)] ref object pVarCert);

    /// <summary>
    /// Returns a VARIANT that the marshaller converts back into a managed object. An empty VARIANT
    /// comes back as null.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [return: MarshalAs(UnmanagedType.Struct)]
    public virtual extern object get_PublisherCertificateChain();
    /// <summary>
    /// The IMsRdpClientNonScriptable5 block repeats everything from generation 4 and adds more
    /// switches. The class's base list includes IMsRdpClient7, and the public
    /// set_PublisherCertificateChain, GetRemoteMonitorsBoundingBox and Property accessors follow
    /// this block.
    /// </summary>
    extern string IMsRdpClientNonScriptable5.ClearTextPassword
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        [param: MarshalAs(UnmanagedType.BStr)]
        set;
    }

    extern string IMsRdpClientNonScriptable5.PortablePassword
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        [param: MarshalAs(UnmanagedType.BStr)]
        set;
    }

    extern string IMsRdpClientNonScriptable5.PortableSalt
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        [param: MarshalAs(UnmanagedType.BStr)]
        set;
    }

    extern string IMsRdpClientNonScriptable5.BinaryPassword
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        [param: MarshalAs(UnmanagedType.BStr)]
        set;
    }

    extern string IMsRdpClientNonScriptable5.BinarySalt
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        [param: MarshalAs(UnmanagedType.BStr)]
        set;
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMsRdpClientNonScriptable5.ResetPassword();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMsRdpClientNonScriptable5.NotifyRedirectDeviceChange(
        [In] [ComAliasName("MSTSCLib.UINT_PTR")] ulong wParam,
        [In] [ComAliasName("MSTSCLib.LONG_PTR")] long lParam);

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMsRdpClientNonScriptable5.SendKeys([In] int numKeys, [In] ref bool pbArrayKeyUp,
        [In] ref int plKeyData);

    extern bool IMsRdpClientNonScriptable5.ShowRedirectionWarningDialog
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    extern bool IMsRdpClientNonScriptable5.PromptForCredentials
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    extern bool IMsRdpClientNonScriptable5.NegotiateSecurityLayer
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    extern bool IMsRdpClientNonScriptable5.EnableCredSspSupport
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    extern bool IMsRdpClientNonScriptable5.RedirectDynamicDrives
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    extern bool IMsRdpClientNonScriptable5.RedirectDynamicDevices
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    extern IMsRdpDeviceCollection IMsRdpClientNonScriptable5.DeviceCollection
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        get;
    }

    extern IMsRdpDriveCollection IMsRdpClientNonScriptable5.DriveCollection
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        get;
    }

    extern bool IMsRdpClientNonScriptable5.WarnAboutSendingCredentials
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    extern bool IMsRdpClientNonScriptable5.WarnAboutClipboardRedirection
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    extern string IMsRdpClientNonScriptable5.ConnectionBarText
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        [param: MarshalAs(UnmanagedType.BStr)]
        set;
    }

    /// <summary>
    /// The enum crosses as its underlying integer. ComAliasName is repeated on the property, its
    /// getter and its setter so the type library alias is kept on every part.
    /// </summary>
    [ComAliasName("MSTSCLib.RedirectionWarningType")]
    extern RedirectionWarningType IMsRdpClientNonScriptable5.RedirectionWarningType
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: ComAliasName("MSTSCLib.RedirectionWarningType")]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        [param: ComAliasName("MSTSCLib.RedirectionWarningType")]
        set;
    }

    /// <summary>
    /// Boolean properties from here to the end of the block use the default VARIANT_BOOL
    /// conversion, with no MarshalAs attribute.
    /// </summary>
    extern bool IMsRdpClientNonScriptable5.MarkRdpSettingsSecure
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    extern bool IMsRdpClientNonScriptable5.WarnAboutPrinterRedirection
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    /// <summary>
    /// AllowCredentialSaving is another VARIANT_BOOL get and set pair on generation 5 only.
    /// </summary>
    extern bool IMsRdpClientNonScriptable5.AllowCredentialSaving
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    extern bool IMsRdpClientNonScriptable5.PromptForCredsOnClient
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    extern bool IMsRdpClientNonScriptable5.LaunchedViaClientShellInterface
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    /// <summary>
    /// TrustedZoneSite is the last of the generation 5 switches and is declared like the others.
    /// </summary>
    extern bool IMsRdpClientNonScriptable5.TrustedZoneSite
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    /// <summary>
    /// All four coordinates are out parameters written by the native call and never read on entry.
    /// If the call returns a failing HRESULT, the runtime raises an exception and the caller sees
    /// no values.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void GetRemoteMonitorsBoundingBox(
        out int pLeft,
        out int pTop,
        out int pRight,
        out int pBottom);

    /// <summary>
    /// Property takes a name, so it is a parameterized property, which C# can declare only as an
    /// indexer; it is therefore split into SpecialName get and set methods. The value crosses as a
    /// VARIANT: for example, object v = 5 is sent as a 4-byte integer variant, and v = true as a
    /// VARIANT_BOOL.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    public virtual extern void set_Property(
        [In] [MarshalAs(UnmanagedType.BStr)] string bstrPropertyName,
        [In] [MarshalAs(UnmanagedType.Struct)] ref object pValue);

    /// <summary>
    /// Looks the property up by its BSTR name and converts the returned VARIANT back to an object.
    /// A 4-byte integer variant comes back as a boxed int, so callers must cast or unbox it.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [return: MarshalAs(UnmanagedType.Struct)]
    public virtual extern object get_Property([In] [MarshalAs(UnmanagedType.BStr)] string bstrPropertyName);
}

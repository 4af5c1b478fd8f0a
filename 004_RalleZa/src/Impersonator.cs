using System;
using System.Runtime.InteropServices;
using System.Security.Principal;

public sealed partial class Impersonator : IDisposable
{
    private readonly IntPtr _token;
    private readonly WindowsIdentity _identity;
    private readonly WindowsImpersonationContext _context;

    [DllImport("advapi32.dll", EntryPoint = "LogonUser", SetLastError = true)]
    private static extern bool LogonUser(string userName, string domain, string password, LogonType logonType, LogonProvider logonProvider, ref IntPtr token);

    [DllImport("kernel32.dll", EntryPoint = "CloseHandle", SetLastError = true)]
    private static extern bool CloseHandle(IntPtr handle);

    public Impersonator(string userName, string password)
    {
        string fullUserName = userName;
        string domain = null;
        // For "CORP\alice", parts is ["CORP", "alice"], which gives domain "CORP" and user
        // "alice". Only parts[0] and parts[1] are used, so anything after a second backslash is
        // ignored.
        string[] parts = userName.Split(new char[] { '\\' });
        if (parts.Length > 1)
        {
            domain = parts[0].Trim();
            userName = parts[1].Trim();
        }

        _token = IntPtr.Zero;
        bool loggedOn = LogonUser(userName, domain, password, LogonType.NewCredentials, LogonProvider.WinNT50, ref _token);
        // The error is read right after LogonUser so that it belongs to that call. The exception
        // message pairs it with the unsplit user name.
        int lastError = Marshal.GetLastWin32Error();
        if (!loggedOn || _token == IntPtr.Zero)
        {
            throw new Exception(string.Format(StringResolver.GetString(-3910656), fullUserName, lastError));
        }

        _identity = new WindowsIdentity(_token);
        _context = _identity.Impersonate();
    }

    public void Dispose()
    {
        if (_token != IntPtr.Zero)
        {
            CloseHandle(_token);
        }

        if (_context != null)
        {
            _context.Undo();
            _context.Dispose();
        }

        _identity.Dispose();
    }
}

using System;
using System.Linq;
using System.Runtime.InteropServices;

/// <summary>
/// Windows version detection.
/// </summary>
public sealed class WindowsVersion
{
    /// <summary>
    /// https://docs.microsoft.com/en-us/windows/win32/api/winbase/ns-winbase-osversioninfoexa.
    /// </summary>
    [StructLayout(LayoutKind.Sequential,
                  CharSet = CharSet.Ansi)]
    private struct OsVersionInfoEx
    {
        public Int32 Size;
        public Int32 MajorVersion;
        public Int32 MinorVersion;
        public Int32 BuildNumber;
        public Int32 PlatformId;
        /// <summary>
        /// Fixed 128-byte ANSI buffer, matching the ANSI layout, so Marshal.SizeOf in
        /// GetServicePackVersion reports the size the API expects.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public String CsdVersion;
        public Int16 ServicePackMajor;
        public Int16 ServicePackMinor;
        public Int16 SuiteMask;
        public Byte ProductType;
        public Byte Reserved;
    }

    /// <summary>
    /// https://docs.microsoft.com/en-us/windows/win32/api/winbase/nf-winbase-getversionexa.
    /// </summary>
    [DllImport("kernel32.dll", 
               EntryPoint = "GetVersionEx")]
    static extern Boolean GetVersionEx([In, Out] ref OsVersionInfoEx lpVersionInfo);


    /// <summary>
    /// Cached operating system version.
    /// </summary>
    static Version osVersion = null;

    /// <summary>
    /// Service pack version, read on first use.
    /// </summary>
    static Lazy<Version> servicePackVersion = new Lazy<Version>(() => GetServicePackVersion());
    
    /// <summary>
    /// Older than Windows Vista
    /// </summary>
    public static Boolean IsPreVista() => GetOsVersion().Major < 6;

    /// <summary>
    /// Windows 7 or newer
    /// </summary>
    public static Boolean IsWindows7OrLater() { Version v = GetOsVersion(); return v.Major > 6 || v.Major == 6 && v.Minor >= 1; }

    /// <summary>
    /// Windows 7
    /// </summary>
    public static Boolean IsWindows7() { Version v = GetOsVersion(); return v.Major == 6 && v.Minor == 1; }

    /// <summary>
    /// Window 7 SP1 or newer
    /// </summary>
    public static Boolean IsWindows7ServicePack1OrLater()
    {
        Version v = GetOsVersion();
        // Any major version above 6 counts as later than Windows 7, and Windows 7 is 6.1.
        if (v.Major > 6) return true;
        if (v.Major < 6) return false;
        if (v.Minor > 1) return true;
        if (v.Minor < 1) return false;

        // if service pack 1 is installed...
        return servicePackVersion.Value.Major >= 1;
    }

    /// <summary>
    /// Windows 8.1 or newer
    /// </summary>
    public static Boolean IsWindows81OrLater()
    {
        Version v = GetOsVersion();
        if (v.Major > 6) return true;
        if (v.Major < 6) return false;
        if (v.Minor > 3) return true;
        if (v.Minor < 3) return false;

        // Reached only for exactly 6.3, which is Windows 8.1.
        return true;
    }

    /// <summary>
    /// True if 64-bit, false if 32-bit
    /// </summary>
    public static Boolean Is64Bit() => Environment.Is64BitOperatingSystem;

    /// <returns>The version of the operating system on this computer.</returns>
    public static Version GetOsVersion()
    {
        // A failed read is not cached; callers get 0.0 and the next call tries again.
        if (osVersion == null)
        {
            try
            {
                osVersion = Environment.OSVersion.Version;
            }
            catch
            {
                return new Version();
            }
        }
        return osVersion;
    }

    /// <summary>
    /// Report the installed service pack version as major.minor.
    /// </summary>
    /// <returns>The service pack version, or null if it cannot be read.</returns>
    public static Version GetServicePackVersion()
    {
        var lpVersionInfo = new OsVersionInfoEx();
        // GetVersionEx uses this size field to tell which structure layout it has been given.
        lpVersionInfo.Size = Marshal.SizeOf(typeof(OsVersionInfoEx));
        if (GetVersionEx(ref lpVersionInfo))
        {
            // For example, Service Pack 1 gives the version 1.0.
            var version = new Version(lpVersionInfo.ServicePackMajor, lpVersionInfo.ServicePackMinor);
            return version;
        }
        return null;
    }

    /// <summary>
    /// Check that the name is not blank and at most 64 characters long.
    /// </summary>
    /// <param name="argv"></param>
    /// <returns></returns>
    public static Boolean IsValidName(String argv)
    {
        // Rejects any character outside printable ASCII 32 to 126, so tabs, newlines and non-ASCII
        // letters all fail.
        if (String.IsNullOrWhiteSpace(argv) || argv.Length > 64 || argv.Any(x => !(x >= 32 && x <= 126)))
        {
            return false;
        }

        return true;
    }
}

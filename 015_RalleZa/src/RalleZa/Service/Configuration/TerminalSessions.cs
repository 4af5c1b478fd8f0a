using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net;
using System.Runtime.InteropServices;
using RalleZa.Types;

namespace RalleZa.Service.Configuration
{
    /// <summary>
    /// The user sessions of this computer through Windows' terminal services (wtsapi32): who is
    /// logged on, logging a session off, a message box in a session and a program started in one.
    /// Where wtsapi32 is not there (Linux), each call throws DllNotFoundException.
    /// </summary>
    internal static class TerminalSessions
    {
        private static readonly IntPtr CurrentServer = IntPtr.Zero;

        private const int WTSUserName = 5;
        private const int WTSDomainName = 7;
        private const int WTSClientAddress = 14;
        private const int AddressFamilyInet = 2;
        private const int MessageBoxOk = 0;
        private const uint CreateUnicodeEnvironment = 0x00000400;
        private const int TokenSessionId = 12;
        private const uint TokenAllAccess = 0xF01FF;
        private const int SecurityImpersonation = 2;
        private const int TokenPrimary = 1;

        /// <summary>The sessions that have a user logged on.</summary>
        internal static List<LoggedInUser> GetLoggedInUsers()
        {
            List<LoggedInUser> users = new List<LoggedInUser>();
            IntPtr sessions;
            int count;
            if (!WTSEnumerateSessions(CurrentServer, 0, 1, out sessions, out count))
            {
                throw new Win32Exception();
            }

            try
            {
                int size = Marshal.SizeOf(typeof(WtsSessionInfo));
                for (int i = 0; i < count; i++)
                {
                    WtsSessionInfo session = (WtsSessionInfo)Marshal.PtrToStructure(new IntPtr(sessions.ToInt64() + i * size), typeof(WtsSessionInfo));
                    string userName = QueryString(session.SessionId, WTSUserName);
                    if (string.IsNullOrEmpty(userName))
                    {
                        continue;
                    }

                    string domain = QueryString(session.SessionId, WTSDomainName);
                    users.Add(new LoggedInUser
                    {
                        SessionId = session.SessionId.ToString(),
                        Username = string.IsNullOrEmpty(domain) ? userName : domain + "\\" + userName,
                        ClientIPAddress = QueryClientAddress(session.SessionId)
                    });
                }
            }
            finally
            {
                WTSFreeMemory(sessions);
            }

            return users;
        }

        /// <summary>The session of the user at the computer's own screen.</summary>
        internal static int GetConsoleSessionId()
        {
            return WTSGetActiveConsoleSessionId();
        }

        internal static void Logoff(int sessionId)
        {
            if (!WTSLogoffSession(CurrentServer, sessionId, false))
            {
                throw new Win32Exception();
            }
        }

        /// <summary>Shows the message in a message box of the session without waiting for an answer.</summary>
        internal static void SendMessage(int sessionId, string title, string message)
        {
            int response;
            if (!WTSSendMessage(CurrentServer, sessionId, title, title.Length * 2, message, message.Length * 2, MessageBoxOk, 0, out response, false))
            {
                throw new Win32Exception();
            }
        }

        /// <summary>
        /// Starts the program in the session on the default desktop: with the logged-on user's
        /// token (asUser), or with this service's own token moved into the session.
        /// </summary>
        internal static void StartProcess(int sessionId, string path, bool asUser)
        {
            IntPtr token = asUser ? QueryUserToken(sessionId) : DuplicateServiceToken(sessionId);
            try
            {
                StartupInfo startupInfo = new StartupInfo { Desktop = @"winsta0\default" };
                startupInfo.Size = Marshal.SizeOf(startupInfo);
                ProcessInformation processInformation;
                if (!CreateProcessAsUser(token, null, "\"" + path + "\"", IntPtr.Zero, IntPtr.Zero, false, CreateUnicodeEnvironment, IntPtr.Zero,
                    System.IO.Path.GetDirectoryName(path), ref startupInfo, out processInformation))
                {
                    throw new Win32Exception();
                }

                CloseHandle(processInformation.Process);
                CloseHandle(processInformation.Thread);
            }
            finally
            {
                CloseHandle(token);
            }
        }

        private static IntPtr QueryUserToken(int sessionId)
        {
            IntPtr token;
            if (!WTSQueryUserToken(sessionId, out token))
            {
                throw new Win32Exception();
            }

            return token;
        }

        private static IntPtr DuplicateServiceToken(int sessionId)
        {
            IntPtr processToken;
            if (!OpenProcessToken(System.Diagnostics.Process.GetCurrentProcess().Handle, TokenAllAccess, out processToken))
            {
                throw new Win32Exception();
            }

            try
            {
                IntPtr token;
                if (!DuplicateTokenEx(processToken, TokenAllAccess, IntPtr.Zero, SecurityImpersonation, TokenPrimary, out token))
                {
                    throw new Win32Exception();
                }

                if (!SetTokenInformation(token, TokenSessionId, ref sessionId, sizeof(int)))
                {
                    int error = Marshal.GetLastWin32Error();
                    CloseHandle(token);
                    throw new Win32Exception(error);
                }

                return token;
            }
            finally
            {
                CloseHandle(processToken);
            }
        }

        private static string QueryString(int sessionId, int infoClass)
        {
            IntPtr buffer;
            int bytes;
            if (!WTSQuerySessionInformation(CurrentServer, sessionId, infoClass, out buffer, out bytes))
            {
                return null;
            }

            try
            {
                return Marshal.PtrToStringUni(buffer);
            }
            finally
            {
                WTSFreeMemory(buffer);
            }
        }

        /// <summary>The IPv4 address a remote session connects from; null for the console.</summary>
        private static string QueryClientAddress(int sessionId)
        {
            IntPtr buffer;
            int bytes;
            if (!WTSQuerySessionInformation(CurrentServer, sessionId, WTSClientAddress, out buffer, out bytes))
            {
                return null;
            }

            try
            {
                if (Marshal.ReadInt32(buffer) != AddressFamilyInet)
                {
                    return null;
                }

                // The four bytes of an IPv4 address follow the two of the port.
                byte[] address = new byte[4];
                Marshal.Copy(new IntPtr(buffer.ToInt64() + 4 + 2), address, 0, 4);
                return new IPAddress(address).ToString();
            }
            finally
            {
                WTSFreeMemory(buffer);
            }
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct WtsSessionInfo
        {
            public int SessionId;
            public string WinStationName;
            public int State;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct StartupInfo
        {
            public int Size;
            public string Reserved;
            public string Desktop;
            public string Title;
            public int X, Y, XSize, YSize, XCountChars, YCountChars, FillAttribute, Flags;
            public short ShowWindow, Reserved2;
            public IntPtr Reserved3, StdInput, StdOutput, StdError;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct ProcessInformation
        {
            public IntPtr Process;
            public IntPtr Thread;
            public int ProcessId;
            public int ThreadId;
        }

        [DllImport("wtsapi32.dll", EntryPoint = "WTSEnumerateSessionsW", SetLastError = true)]
        private static extern bool WTSEnumerateSessions(IntPtr server, int reserved, int version, out IntPtr sessions, out int count);

        [DllImport("wtsapi32.dll", EntryPoint = "WTSQuerySessionInformationW", SetLastError = true)]
        private static extern bool WTSQuerySessionInformation(IntPtr server, int sessionId, int infoClass, out IntPtr buffer, out int bytes);

        [DllImport("wtsapi32.dll")]
        private static extern void WTSFreeMemory(IntPtr memory);

        [DllImport("wtsapi32.dll", SetLastError = true)]
        private static extern bool WTSLogoffSession(IntPtr server, int sessionId, bool wait);

        [DllImport("wtsapi32.dll", EntryPoint = "WTSSendMessageW", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern bool WTSSendMessage(IntPtr server, int sessionId, string title, int titleLength, string message, int messageLength, int style, int timeout, out int response, bool wait);

        [DllImport("wtsapi32.dll", SetLastError = true)]
        private static extern bool WTSQueryUserToken(int sessionId, out IntPtr token);

        [DllImport("kernel32.dll")]
        private static extern int WTSGetActiveConsoleSessionId();

        [DllImport("kernel32.dll")]
        private static extern bool CloseHandle(IntPtr handle);

        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern bool OpenProcessToken(IntPtr process, uint access, out IntPtr token);

        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern bool DuplicateTokenEx(IntPtr token, uint access, IntPtr attributes, int impersonationLevel, int tokenType, out IntPtr newToken);

        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern bool SetTokenInformation(IntPtr token, int infoClass, ref int value, int length);

        [DllImport("advapi32.dll", EntryPoint = "CreateProcessAsUserW", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern bool CreateProcessAsUser(IntPtr token, string application, string commandLine, IntPtr processAttributes, IntPtr threadAttributes,
            bool inheritHandles, uint creationFlags, IntPtr environment, string currentDirectory, ref StartupInfo startupInfo, out ProcessInformation processInformation);
    }
}

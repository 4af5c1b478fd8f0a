// Stand-in for the remote-control agent library's terminal services helpers (RemoteControl.Common):
// Windows' WTS API, which does not exist on Linux (the calls fail there with DllNotFoundException).
using System;
using System.Runtime.InteropServices;

namespace RemoteControl.Common
{
    public static class WtsUtils
    {
        private const int WTSUserName = 5;

        [DllImport("wtsapi32.dll", SetLastError = true)]
        private static extern IntPtr WTSOpenServer(string serverName);

        [DllImport("wtsapi32.dll")]
        private static extern void WTSCloseServer(IntPtr server);

        [DllImport("wtsapi32.dll", SetLastError = true)]
        private static extern bool WTSEnumerateSessions(IntPtr server, int reserved, int version, out IntPtr sessionInfo, out int count);

        [DllImport("wtsapi32.dll", SetLastError = true)]
        private static extern bool WTSQuerySessionInformation(IntPtr server, int sessionId, int infoClass, out IntPtr buffer, out int bytes);

        [DllImport("wtsapi32.dll", SetLastError = true)]
        private static extern bool WTSLogoffSession(IntPtr server, int sessionId, bool wait);

        [DllImport("wtsapi32.dll")]
        private static extern void WTSFreeMemory(IntPtr memory);

        [StructLayout(LayoutKind.Sequential)]
        private struct WTS_SESSION_INFO
        {
            public int SessionId;
            public IntPtr WinStationName;
            public int State;
        }

        public static IntPtr OpenServer(string serverName)
        {
            return WTSOpenServer(serverName);
        }

        public static void CloseServer(IntPtr server)
        {
            WTSCloseServer(server);
        }

        /// <summary>
        /// Logs off every session of the user; false when a log-off fails or the sessions cannot
        /// be listed.
        /// </summary>
        public static bool LogOffUser(string userName, IntPtr server)
        {
            IntPtr sessions;
            int count;
            if (!WTSEnumerateSessions(server, 0, 1, out sessions, out count))
            {
                return false;
            }

            bool result = true;
            try
            {
                int size = Marshal.SizeOf(typeof(WTS_SESSION_INFO));
                for (int i = 0; i < count; i++)
                {
                    var session = (WTS_SESSION_INFO)Marshal.PtrToStructure(new IntPtr(sessions.ToInt64() + i * size), typeof(WTS_SESSION_INFO));
                    IntPtr buffer;
                    int bytes;
                    if (!WTSQuerySessionInformation(server, session.SessionId, WTSUserName, out buffer, out bytes))
                    {
                        continue;
                    }

                    string sessionUser = Marshal.PtrToStringAnsi(buffer);
                    WTSFreeMemory(buffer);
                    if (string.Equals(sessionUser, userName, StringComparison.OrdinalIgnoreCase))
                    {
                        result &= WTSLogoffSession(server, session.SessionId, false);
                    }
                }
            }
            finally
            {
                WTSFreeMemory(sessions);
            }

            return result;
        }
    }
}

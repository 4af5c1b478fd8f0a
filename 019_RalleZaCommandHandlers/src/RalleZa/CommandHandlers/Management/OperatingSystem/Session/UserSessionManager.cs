using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Threading;
using RalleZa.Types;

namespace RalleZa.CommandHandlers.Management.OperatingSystem.Session
{
    /// <summary>
    /// The user sessions and desktops of this computer, and programs started in them.
    /// This build works on the session of the running process, through the process and environment
    /// calls that Windows and Mono share: the Windows terminal-services calls (session tokens, other
    /// sessions' desktops) are not rebuilt, so there is one session, whose user is the process's
    /// user, and one desktop, "Default". On Windows the console session id comes from the system.
    /// </summary>
    public static class UserSessionManager
    {
        public const string DefaultDesktopName = "Default";

        private const string Source = "UserSessionManager";

        public static uint GetConsoleSessionId()
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                return WTSGetActiveConsoleSessionId();
            }
            return (uint)GetCurrentProcessSessionId();
        }

        public static int GetCurrentProcessSessionId()
        {
            using (Process process = Process.GetCurrentProcess())
            {
                return process.SessionId;
            }
        }

        /// <summary>
        /// The sessions that have a user logged on.
        /// </summary>
        public static IEnumerable<UserSessionDetails> GetLoggedUsers()
        {
            UserSessionDetails details = GetLoggedOnUserSessionDetails();
            return string.IsNullOrEmpty(details.UserName) ? new UserSessionDetails[0] : new[] { details };
        }

        /// <summary>
        /// The session of the running process and its user.
        /// </summary>
        public static UserSessionDetails GetLoggedOnUserSessionDetails()
        {
            return new UserSessionDetails
            {
                SessionId = GetCurrentProcessSessionId(),
                Domain = Environment.UserDomainName,
                UserName = Environment.UserName,
                ConnectState = WtsConnectState.WTSActive,
                LockState = LockState.Unlocked
            };
        }

        /// <summary>
        /// The culture the given user ("DOMAIN\user") works in; the current UI culture when it
        /// cannot be told.
        /// </summary>
        public static CultureInfo GetUserDefaultCulture(string user)
        {
            return CultureInfo.CurrentUICulture;
        }

        public static string GetConsoleSessionDesktopName()
        {
            return DefaultDesktopName;
        }

        public static string GetCurrentThreadDesktopName()
        {
            return DefaultDesktopName;
        }

        /// <summary>
        /// Runs the callback on the calling thread once it works on the desktop that receives the
        /// user's input.
        /// </summary>
        public static void SwitchToInputDesktop(Action callback)
        {
            callback?.Invoke();
        }

        /// <summary>
        /// Runs the action on a new thread that works on the input desktop; the caller does not wait.
        /// </summary>
        public static void InvokeOnInputDesktopWithNewThread(Action action)
        {
            var thread = new Thread(() =>
            {
                try
                {
                    SwitchToInputDesktop(action);
                }
                catch (Exception ex)
                {
                    TraceLog.Trace(Source, ex);
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        /// <summary>
        /// Starts a program in the given session with the agent's own rights; the process id, or
        /// null when it could not be started.
        /// </summary>
        public static uint? CreateProcessAsSystem(string applicationPath, uint sessionId, bool loadUserProfile, string workingDirectory,
            string arguments, bool interactive, bool noWindow, bool waitForExit)
        {
            using (SafeProcessHandle handle = CreateProcessAsSystem(applicationPath, out int errorCode, out uint? processId, sessionId,
                loadUserProfile, workingDirectory, arguments, interactive, noWindow, waitForExit))
            {
                return handle.IsInvalid ? null : processId;
            }
        }

        /// <summary>
        /// Starts a program in the given session (null: the console session) with the agent's own
        /// rights. On failure the handle is invalid and errorCode holds the reason (the Win32 error,
        /// or -1).
        /// </summary>
        public static SafeProcessHandle CreateProcessAsSystem(string applicationPath, out int errorCode, out uint? processId, uint? sessionId,
            bool loadUserProfile, string workingDirectory, string arguments, bool interactive, bool noWindow, bool waitForExit)
        {
            errorCode = 0;
            processId = null;
            try
            {
                var startInfo = new ProcessStartInfo(applicationPath, arguments ?? string.Empty)
                {
                    UseShellExecute = false,
                    CreateNoWindow = noWindow,
                    LoadUserProfile = loadUserProfile && Environment.OSVersion.Platform == PlatformID.Win32NT
                };
                if (!string.IsNullOrEmpty(workingDirectory))
                {
                    startInfo.WorkingDirectory = workingDirectory;
                }
                Process process = Process.Start(startInfo);
                processId = (uint)process.Id;
                if (waitForExit)
                {
                    process.WaitForExit();
                }
                return new SafeProcessHandle(process);
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                errorCode = ex.NativeErrorCode;
            }
            catch (Exception ex)
            {
                errorCode = -1;
                TraceLog.Trace(Source, ex);
            }
            return new SafeProcessHandle(null);
        }

        /// <summary>
        /// True when the process has ended within the time (an invalid handle has).
        /// </summary>
        public static bool WaitForProcessExit(SafeProcessHandle handle, int milliseconds)
        {
            return handle == null || handle.IsInvalid || handle.Process.WaitForExit(milliseconds);
        }

        [DllImport("kernel32.dll")]
        private static extern uint WTSGetActiveConsoleSessionId();
    }
}

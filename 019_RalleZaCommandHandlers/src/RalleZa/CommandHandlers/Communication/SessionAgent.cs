using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.Windows.Forms;
using RalleZa.CommandHandlers.Management.OperatingSystem.Session;
using RalleZa.CommandTypes;
using RalleZa.Types;
using RalleZa.Types.RebootPrompt;

namespace RalleZa.CommandHandlers.Communication
{
    /// <summary>
    /// The user agent of a session: connects the tray helper to the agent's local server over the
    /// local channel, registers the session, and turns the server's calls into the helper's
    /// handlers. Remote desktop, moving the helper to another desktop and ending remote sessions
    /// belong to the helper's remote desktop library, which this agent does not reach: those calls
    /// are traced and refused.
    /// </summary>
    [CallbackBehavior(ConcurrencyMode = ConcurrencyMode.Multiple, UseSynchronizationContext = false)]
    public sealed class SessionAgent : ILocalServerCallback, IDesktopAgentCallback, IDisposable
    {
        private const string Source = "SessionAgent";

        private readonly object channelLock = new object();
        private readonly UserAgent userAgent;
        private DuplexChannelFactory<ILocalServer> factory;
        private ILocalServer channel;
        private bool registered;

        [ThreadStatic]
        private static bool relaying;

        private event Action Signal;
        private event Action<bool> FlagChanged;
        private event Action<bool> StateChanged;
        private event Action<string, string> StringPair;
        private event Action Notify;
        private event Action<string, bool, Action, Action> Prompt;
        private event Action<SystemTrayMenuSettings> SystemTrayMenu;
        private event Action<RebootPromptSettings> RebootPrompt;

        public SessionAgent()
        {
            UserSessionDetails session = UserSessionManager.GetLoggedOnUserSessionDetails();
            userAgent = new UserAgent
            {
                Identifier = Guid.NewGuid().ToString(),
                Name = session.UserName,
                SessionId = session.SessionId,
                IsConsoleSession = !SystemInformation.TerminalServerSession
            };
        }

        /// <summary>The identifier this session's agent is registered under.</summary>
        public string Identifier => userAgent.Identifier;

        public void AddSignalHandler(Action handler) { Signal += handler; }

        public void RemoveSignalHandler(Action handler) { Signal -= handler; }

        public void AddFlagChangedHandler(Action<bool> handler) { FlagChanged += handler; }

        public void RemoveFlagChangedHandler(Action<bool> handler) { FlagChanged -= handler; }

        public void AddStateChangedHandler(Action<bool> handler) { StateChanged += handler; }

        public void RemoveStateChangedHandler(Action<bool> handler) { StateChanged -= handler; }

        public void AddStringPairHandler(Action<string, string> handler) { StringPair += handler; }

        public void RemoveStringPairHandler(Action<string, string> handler) { StringPair -= handler; }

        public void AddNotifyHandler(Action handler) { Notify += handler; }

        public void RemoveNotifyHandler(Action handler) { Notify -= handler; }

        public void AddPromptHandler(Action<string, bool, Action, Action> handler) { Prompt += handler; }

        public void RemovePromptHandler(Action<string, bool, Action, Action> handler) { Prompt -= handler; }

        public void AddSystemTrayMenuHandler(Action<SystemTrayMenuSettings> handler) { SystemTrayMenu += handler; }

        public void RemoveSystemTrayMenuHandler(Action<SystemTrayMenuSettings> handler) { SystemTrayMenu -= handler; }

        public void AddRebootPromptHandler(Action<RebootPromptSettings> handler) { RebootPrompt += handler; }

        public void RemoveRebootPromptHandler(Action<RebootPromptSettings> handler) { RebootPrompt -= handler; }

        /// <summary>
        /// Opens the connection only: the server greets a new agent with the icon's state at once,
        /// so the registration waits for the first renewal, when the helper listens.
        /// </summary>
        public void NotifyStateRefresh()
        {
            Call(server =>
            {
                ((ICommunicationObject)server).Open();
                return true;
            }, false);
        }

        public void NotifyShutdownRequested()
        {
            Register();
        }

        public void NotifySessionClosed()
        {
            lock (channelLock)
            {
                try
                {
                    channel?.UnregisterUserAgent(userAgent.Identifier);
                }
                catch (Exception ex)
                {
                    TraceLog.Trace(Source, "Unregister failed: " + ex.Message, false);
                }
                CloseChannel();
            }
        }

        /// <summary>
        /// Sends nothing while not connected; a relay that fails is dropped without a trace of its
        /// own, which would be relayed again.
        /// </summary>
        public void ShowNotification(string source, string message)
        {
            if (relaying)
            {
                return;
            }
            relaying = true;
            try
            {
                ILocalServer current = channel;
                current?.Trace(source, message);
            }
            catch
            {
            }
            finally
            {
                relaying = false;
            }
        }

        /// <summary>
        /// Sends the user's support request to the agent's server: as this agent once registered,
        /// else (a support form that runs on its own) as "support-" and the user's name. False when
        /// the server refused it or could not be reached.
        /// </summary>
        public bool RequestSupport(SupportRequestNotification request)
        {
            return Call(server => server.RequestSupport(registered ? userAgent.Identifier : "support-" + userAgent.Name, request), false);
        }

        /// <summary>The user allows (false) or refuses (true) remote control of this session.</summary>
        public void ChangeRemoteControlAccess(bool disabled)
        {
            Call(server =>
            {
                server.ChangeRemoteControlAccess(disabled);
                return true;
            }, false);
        }

        public void RebootPromptActionSelected(RebootPromptSelectedAction selectedAction)
        {
            Call(server =>
            {
                server.RebootPromptActionSelected(userAgent.Identifier, selectedAction);
                return true;
            }, false);
        }

        /// <summary>The user's answer in the chat; false when it did not reach the server.</summary>
        public bool SendChatMessage(string message)
        {
            return Call(server => server.SendChatMessageFromUserAgent(userAgent.Identifier, message), false);
        }

        public byte[] GetScreenshot()
        {
            try
            {
                Rectangle bounds = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
                using (var bitmap = new Bitmap(bounds.Width, bounds.Height))
                using (Graphics graphics = Graphics.FromImage(bitmap))
                using (var stream = new MemoryStream())
                {
                    graphics.CopyFromScreen(bounds.Location, Point.Empty, bounds.Size);
                    bitmap.Save(stream, ImageFormat.Png);
                    return stream.ToArray();
                }
            }
            catch (Exception ex)
            {
                TraceLog.Trace(Source, ex);
                return null;
            }
        }

        public void Stop()
        {
            Signal?.Invoke();
        }

        public void SetTrayIconVisible()
        {
            FlagChanged?.Invoke(true);
        }

        public void SetTrayIconHidden()
        {
            FlagChanged?.Invoke(false);
        }

        public bool LockDesktop()
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                return false;
            }
            return LockWorkStation();
        }

        public void SendChatMessageToUserAgent(string message, string from)
        {
            StringPair?.Invoke(from, message);
        }

        public void StopChat()
        {
            Notify?.Invoke();
        }

        public void StartRemoteDesktop(RDStartArguments arguments)
        {
            TraceLog.Trace(Source, "Remote desktop start requested; the remote desktop library is not reached from here.", false);
        }

        public void MoveMainForm()
        {
            TraceLog.Trace(Source, "Move to the new desktop requested; the helper's desktop switch is not reached from here.", false);
        }

        /// <summary>
        /// Registers again under the session's current user name.
        /// </summary>
        public void RefreshInstanceName()
        {
            userAgent.Name = UserSessionManager.GetLoggedOnUserSessionDetails().UserName;
            Register();
        }

        /// <summary>
        /// One status for each process of this session that a condition names (by name, and by
        /// folder when the condition asks for it).
        /// </summary>
        public ICollection<ProcessStatus> CheckForProcessStatuses(ICollection<ProcessCondition> conditions)
        {
            var statuses = new List<ProcessStatus>();
            if (conditions == null)
            {
                return statuses;
            }
            foreach (ProcessCondition condition in conditions.Where(c => !string.IsNullOrEmpty(c?.ProcessName)))
            {
                foreach (Process process in Process.GetProcessesByName(Path.GetFileNameWithoutExtension(condition.ProcessName)))
                {
                    using (process)
                    {
                        try
                        {
                            if (process.SessionId != userAgent.SessionId)
                            {
                                continue;
                            }
                            string filePath = process.MainModule?.FileName;
                            if (condition.IncludeProcessLocation && !string.Equals(Path.GetDirectoryName(filePath)?.TrimEnd('\\', '/'),
                                condition.ProcessLocation?.TrimEnd('\\', '/'), StringComparison.OrdinalIgnoreCase))
                            {
                                continue;
                            }
                            statuses.Add(new ProcessStatus
                            {
                                Condition = condition,
                                FilePath = filePath,
                                Username = userAgent.Name,
                                IsHanged = !process.Responding
                            });
                        }
                        catch (Exception ex)
                        {
                            TraceLog.Trace(Source, ex);
                        }
                    }
                }
            }
            return statuses;
        }

        /// <summary>
        /// Nothing of the remote desktop library is loaded by this agent.
        /// </summary>
        public bool UnloadRemoteDesktopDlls()
        {
            return true;
        }

        public void SetTrayIconToCustom()
        {
            StateChanged?.Invoke(true);
        }

        public void SetTrayIconToDefault()
        {
            StateChanged?.Invoke(false);
        }

        public void ChangeAgentSettings(SystemTrayMenuSettings settings)
        {
            SystemTrayMenu?.Invoke(settings);
        }

        /// <summary>
        /// The time since the user's last input; zero where the system does not tell it.
        /// </summary>
        public TimeSpan GetUserIdleTime()
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                return TimeSpan.Zero;
            }
            var info = new LastInputInfo { Size = (uint)Marshal.SizeOf(typeof(LastInputInfo)) };
            return GetLastInputInfo(ref info) ? TimeSpan.FromMilliseconds(unchecked((uint)Environment.TickCount - info.Time)) : TimeSpan.Zero;
        }

        public void SetRebootPromptVisibility(RebootPromptSettings rebootPromptSettings)
        {
            RebootPrompt?.Invoke(rebootPromptSettings);
        }

        public bool TerminateSession()
        {
            TraceLog.Trace(Source, "Ending the remote sessions requested; the remote desktop library is not reached from here.", false);
            return false;
        }

        public void Dispose()
        {
            lock (channelLock)
            {
                CloseChannel();
            }
        }

        private void Register()
        {
            registered = Call(server =>
            {
                server.RegisterUserAgent(userAgent);
                return true;
            }, false);
        }

        /// <summary>
        /// Makes the call over the connection to the agent's server, connecting first when there
        /// is none; a failed call closes the connection and gives the failed value.
        /// </summary>
        private T Call<T>(Func<ILocalServer, T> call, T failed)
        {
            lock (channelLock)
            {
                try
                {
                    if (channel == null || ((ICommunicationObject)channel).State != CommunicationState.Opened)
                    {
                        CloseChannel();
                        factory = new DuplexChannelFactory<ILocalServer>(new InstanceContext(this), LocalChannel.CreateBinding(),
                            new EndpointAddress(LocalChannel.ServerAddress));
                        channel = factory.CreateChannel();
                    }
                    return call(channel);
                }
                catch (Exception ex)
                {
                    TraceLog.Trace(Source, "Call to the local server failed: " + ex.Message, false);
                    CloseChannel();
                    return failed;
                }
            }
        }

        private void CloseChannel()
        {
            ICommunicationObject current = (ICommunicationObject)channel;
            channel = null;
            registered = false;
            if (current != null)
            {
                try
                {
                    current.Abort();
                }
                catch
                {
                }
            }
            if (factory != null)
            {
                try
                {
                    factory.Abort();
                }
                catch
                {
                }
                factory = null;
            }
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct LastInputInfo
        {
            public uint Size;
            public uint Time;
        }

        [DllImport("user32.dll")]
        private static extern bool GetLastInputInfo(ref LastInputInfo info);

        [DllImport("user32.dll")]
        private static extern bool LockWorkStation();
    }
}

using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Timers;
using RalleZa.Types;
using RalleZa.Types.RD.Event;
using RalleZa.Types.RebootPrompt;
using RalleZa.Types.Unexpected.Collect;
using ErrorCode = RalleZa.Types.ErrorCode;

namespace RalleZa.CommandTypes
{
    /// <summary>
    /// Describes one connected agent process. Public fields are what gets serialised when the agent
    /// passes this in RegisterUserAgent.
    /// </summary>
    public class UserAgent
    {
        public const string LoggedOutAgentName = "Login";
        public string Identifier;
        public string Name;
        public bool IsLocked;
        public DateTime StartDateTime;
        public DateTime LastReplyDateTime;
        public ILocalServerCallback Callback;
        public int Width;
        public int Height;
        public bool IsConsoleSession;
        public int SessionId;
        public UserAgentStatus Status;
        public bool IsActive = true;
        public string Description = "Active";

        /// <summary>
        /// The DataContractSerializer does not run constructors, so on the receiving side
        /// StartDateTime, IsActive and Description hold the sent values, not these defaults.
        /// </summary>
        public UserAgent()
        {
            // Local time, not UTC.
            StartDateTime = DateTime.Now;
        }
    }

    /// <summary>
    /// Synchronous service contract for the UserAgent to be called by the local Server.
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required, CallbackContract = typeof(ILocalServerCallback))]
    public interface ILocalServer
    {
        [OperationContract]
        void RegisterUserAgent(UserAgent userAgent);

        [OperationContract]
        void UnregisterUserAgent(string userAgentIdentifier);

        [OperationContract]
        bool RequestSupport(string userAgentIdentifier, string message, int priority);

        [OperationContract]
        bool SendChatMessageFromUserAgent(string userAgentIdentifier, string message);

        /// <summary>
        /// Carries no agent identifier, so the request is not tied to a particular caller.
        /// </summary>
        [OperationContract]
        void DoSendCtrlAltDelete();

        /// <summary>
        /// One-way, so the caller neither waits nor gets a fault back if the server fails.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void ChangeRemoteControlAccess(bool disabled);

        [OperationContract]
        void ReportErrors(string userAgentIdentifier, ErrorCode errorCode, string stack);

        [OperationContract]
        bool ReportUnexpected(string userAgentIdentifier, EventEntry entry);

        [OperationContract]
        void RemoteControlReportEventRequest(string userAgentIdentifier, ReportEventRequest request);

        [OperationContract]
        void RemoteControlReportConnectionSuccess(string rcSessionIdentifier);

        /// <summary>
        /// Takes a session id here. The callback version takes none because each agent answers for
        /// its own session.
        /// </summary>
        [OperationContract]
        TimeSpan GetUserIdleTime(int sessionId);

        [OperationContract]
        bool TerminateSessions(int sessionId);

        [OperationContract]
        void SetRebootPromptVisibility(RebootPromptSettings rebootPromptSettings);

        [OperationContract]
        void RebootPromptActionSelected(string userAgentIdentifier, RebootPromptSelectedAction selectedAction);
    }

    /// <summary>
    /// Synchronous service contract for the local Server to be called by the UserAgent.
    /// </summary>
    [ServiceContract]
    public interface ILocalServerCallback
    {
        /// <summary>
        /// Request-reply with a byte array reply, so it is bounded by the receive quotas of the
        /// binding in use.
        /// </summary>
        [OperationContract]
        byte[] GetScreenshot();

        /// <summary>
        /// One-way, so the server gets no confirmation that the agent actually stopped.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void Stop();

        [OperationContract(IsOneWay = true)]
        void SetTrayIconVisible();

        [OperationContract(IsOneWay = true)]
        void SetTrayIconHidden();

        /// <summary>
        /// Request-reply, so the server learns whether the lock succeeded.
        /// </summary>
        [OperationContract]
        bool LockDesktop();

        [OperationContract(IsOneWay = true)]
        void SendChatMessageToUserAgent(string message, string from);

        [OperationContract(IsOneWay = true)]
        void StopChat();

        [OperationContract(IsOneWay = true)]
        void StartRemoteDesktop(RDStartArguments arguments);

        [OperationContract(IsOneWay = true)]
        void MoveMainForm();

        [OperationContract(IsOneWay = true)]
        void RefreshInstanceName();

        /// <summary>
        /// Blocks the server until the agent has evaluated all conditions.
        /// </summary>
        [OperationContract]
        ICollection<ProcessStatus> CheckForProcessStatuses(ICollection<ProcessCondition> conditions);

        /// <summary>
        /// Returns whether the agent released the DLLs, which callers can check before applying
        /// updates.
        /// </summary>
        [OperationContract]
        bool UnloadRemoteDesktopDlls();

        [OperationContract(IsOneWay = true)]
        void SetTrayIconToCustom();

        [OperationContract(IsOneWay = true)]
        void SetTrayIconToDefault();

        [OperationContract(IsOneWay = true)]
        void ChangeAgentSettings(SystemTrayMenuSettings settings);

        [OperationContract]
        TimeSpan GetUserIdleTime();

        [OperationContract(IsOneWay = true)]
        void SetRebootPromptVisibility(RebootPromptSettings rebootPromptSettings);

        /// <summary>
        /// Blocks until the agent answers.
        /// </summary>
        [OperationContract]
        bool TerminateSession();
    }

    /// <summary>
    /// Owns the named-pipe host and the single LocalServer instance behind it, and re-raises
    /// LocalServer's events so callers only subscribe here.
    /// </summary>
    public class Server : IServer, IDisposable
    {
        public delegate bool SendChatMessageDelegate(string userAgentIdentifier, string message);
        public delegate void SendCtrlAltDelete();
        /// <summary>
        /// Callback event when user selected action after receiving the reboot prompt event
        /// </summary>
        public event RebootPromptActionSelectedDelegate OnRebootPromptActionSelected;
        public delegate void RebootPromptActionSelectedDelegate(string userAgentIdentifier,
            RebootPromptSelectedAction selectedAction);

        public delegate void RemoteControlAccessChangeDelegate(bool disabled);
        public delegate void RemoteControlReportEventDelegate(string userAgentIdentifier, ReportEventRequest request);
        /// <summary>
        /// Delegate event handler for a support request from a user agent
        /// </summary>
        public delegate bool RequestSupportDelegate(string source, string message, int priority);
        public delegate void UserAgentUnregisteredtEventDelegate(string userAgentIdentifier);
        public delegate void UserAgentRegisteredtEventDelegate(UserAgent userAgent);

        private ServiceHost serverHost;
        private LocalServer localInstance;
        private Timer cleanUpTimer;

        public const int RD_AGENT_VERSION = 2;
        // Named pipe to be used to communicate between the server and UserAgent
        public const string PipeName = "net.pipe://localhost/VSXPCMonitorServer";

        public int ClientsCount
        {
            get
            {
                // Zero once disposed, since Dispose nulls the instance.
                if (localInstance == null)
                {
                    return 0;
                }
                else
                {
                    return localInstance.UserAgentsCount;
                }
            }
        }

        /// <summary>
        /// Raised when a PC user requests support
        /// </summary>
        public event RequestSupportDelegate OnRequestSupport;

        /// <summary>
        /// Raised when a PC user sends a chat message
        /// </summary>
        public event SendChatMessageDelegate OnSendChatMessage;

        /// <summary>
        /// Raised when ctrl+alt+delete is requested
        /// </summary>
        public event SendCtrlAltDelete OnSendCtrlAltDelete;
        public event RemoteControlReportEventDelegate OnRemoteControlReportEvent;
        /// <summary>
        /// Event fired when a change of remote control access has been requested
        /// </summary>
        public event RemoteControlAccessChangeDelegate OnRemoteControlAccessChange;
        public event Action<string> OnRemoteControlConnectionSuccess;
        public event LocalServer.ReportErrorsDelegate OnReportErrors;
        public event LocalServer.UnexpectedDelegate OnUnexpected;

        /// <summary>
        /// Fire when Agent unregrister from server
        /// </summary>
        public event UserAgentUnregisteredtEventDelegate OnUserAgentUnregistered;
        /// <summary>
        /// Fire when Agent registered from server
        /// </summary>
        public event UserAgentRegisteredtEventDelegate UserAgentRegistered;

        public Server(bool trayIconEnabled, bool useCustomTrayIcon)
        {

            // The clean-up pass repeats every 5 seconds while the timer runs.
            cleanUpTimer = new Timer(5000);
            cleanUpTimer.Elapsed += cleanUpTimer_Elapsed;
            cleanUpTimer.Start();

            localInstance = new LocalServer(trayIconEnabled, useCustomTrayIcon);
            localInstance.OnRequestSupport += localInstance_OnRequestSupport;
            localInstance.OnSendChatMessage += localInstance_OnSendChatMessage;
            localInstance.OnSendCtrlAltDelete += localInstance_OnSendCtrlAltDelete;
            localInstance.OnRebootPromptActionSelected += localInstance_OnRebootPromptActionSelected;
            localInstance.OnRemoteControlAccessChange += localInstance_OnRemoteControlAccessChange;
            localInstance.OnReportErrors += localInstance_OnReportErrors;
            localInstance.OnUnexpected += localInstance_OnUnexpected;
            localInstance.OnRemoteControlReportEvent += LocalInstance_OnRemoteControlReportEvent;
            localInstance.OnRemoteControlConnectionSuccess += LocalInstance_OnOnRemoteControlConnectionSuccess;
            localInstance.OnUserAgentUnregistered += LocalInstance_OnUserAgentUnregistered;
            localInstance.OnUserAgentRegistered += LocalInstance_OnUserAgentRegistered;
            // The service runs on this existing object rather than on instances created per call.
            serverHost = new ServiceHost(localInstance);
            // Duplex over named pipes. ILocalServer requires a session and a callback contract,
            // which this binding supports.
            serverHost.AddServiceEndpoint(typeof(ILocalServer), GetBinding(), PipeName);

            // ServiceHost adds a ServiceBehaviorAttribute to the description when it builds it, so
            // the lookup is expected to find one.
            ServiceBehaviorAttribute behavior = (ServiceBehaviorAttribute)
                           serverHost.Description.Behaviors[typeof(ServiceBehaviorAttribute)];

            // Several agents can call in at once on this one instance, so LocalServer has to guard
            // its own shared state; these calls are not serialised.
            behavior.ConcurrencyMode = ConcurrencyMode.Multiple;
            // Hosting an existing object requires single-instance mode, and Open fails otherwise.
            // It must be set before Open, which reads the description.
            behavior.InstanceContextMode = InstanceContextMode.Single;

            serverHost.Open();
        }

        private void LocalInstance_OnUserAgentRegistered(UserAgent userAgent)
        {
            // ?.Invoke reads the event once, so a handler removed meanwhile does not cause a null
            // call.
            UserAgentRegistered?.Invoke(userAgent);
        }

        private void LocalInstance_OnUserAgentUnregistered(string userAgentIdentifier)
        {
            OnUserAgentUnregistered?.Invoke(userAgentIdentifier);
        }

        private void localInstance_OnRemoteControlAccessChange(bool disabled)
        {
            OnRemoteControlAccessChange?.Invoke(disabled);
        }

        private void LocalInstance_OnRemoteControlReportEvent(string userAgentIdentifier, ReportEventRequest request)
        {
            OnRemoteControlReportEvent?.Invoke(userAgentIdentifier, request);
        }

        private void LocalInstance_OnOnRemoteControlConnectionSuccess(string rcSessionIdentifier)
        {
            OnRemoteControlConnectionSuccess?.Invoke(rcSessionIdentifier);
        }

        private bool localInstance_OnUnexpected(string userAgentIdentifier, EventEntry entry)
        {
            // With no subscriber the reported entry counts as accepted (true). Chat and support
            // requests instead return false when nobody listens.
            return OnUnexpected?.Invoke(userAgentIdentifier, entry) ?? true;
        }

        private void localInstance_OnReportErrors(string userAgentIdentifier, ErrorCode errorCode, string stack)
        {
            OnReportErrors?.Invoke(userAgentIdentifier, errorCode, stack);
        }

        private void localInstance_OnSendCtrlAltDelete()
        {
            OnSendCtrlAltDelete?.Invoke();
        }

        private void localInstance_OnRebootPromptActionSelected(string userAgentIdentifier,
            RebootPromptSelectedAction selectedAction)
        {
            OnRebootPromptActionSelected?.Invoke(userAgentIdentifier, selectedAction);
        }

        /// <summary>
        /// Handles the requesting of support request from user
        /// </summary>
        private bool localInstance_OnRequestSupport(string source, string message, int priority)
        {
            // False when no subscriber is attached, so the agent sees the request as not handled.
            return OnRequestSupport != null && OnRequestSupport(source, message, priority);
        }

        private bool localInstance_OnSendChatMessage(string userSessionIdentifier, string message)
        {
            return OnSendChatMessage != null && OnSendChatMessage(userSessionIdentifier, message);
        }

        public void StopAllClients()
        {
            localInstance.StopAllUserAgents();
        }

        /// <summary>
        /// Lock remote
        /// </summary>
        /// <param name="userAgentId">Locks single user agent identified. Otherwise locks all user agent PCs.</param>
        public void Lock(string userAgentId = null)
        {
            // A null id is passed through unchanged.
            localInstance.Lock(userAgentId);
        }

        public byte[] GetScreenshot(string clientIdentifier)
        {
            return localInstance.GetScreenshot(clientIdentifier);
        }

        public UserAgent[] GetRegisteredUserAgents()
        {
            return localInstance.GetRegisteredUserAgents();
        }

        /// <summary>
        /// Gets registered user agent for given identifier.
        /// </summary>
        public UserAgent GetRegisteredUserAgent(string userAgentIdentifier)
        {
            return localInstance.GetRegisteredUserAgent(userAgentIdentifier);
        }

        /// <summary>
        /// Visble or invisible tray icon.
        /// </summary>
        public void EnableDisableTrayIcon(bool enable)
        {
            localInstance.EnableDisableTrayIcon(enable);
        }

        /// <summary>
        /// Changes the agent settings
        /// </summary>
        /// <param name="settings"></param>
        public void ChangeAgentSettings(SystemTrayMenuSettings settings)
        {
            localInstance.ChangeAgentSettings(settings);
        }

        /// <summary>
        /// Signal agents to use or stop using their default custom icon
        /// </summary>
        /// <param name="useDefault">default or agents default</param>
        /// <param name="iconHash">if changing the tray icon while active, this is the hash used to identify active and id</param>
        public void DefaultCustomTrayIcon(bool useDefault, string iconHash)
        {
            localInstance.DefaultCustomTrayIcon(useDefault, iconHash);
        }

        /// <summary>
        /// Sends a message to user agents that the user is viewing
        /// </summary>
        public bool SendChatMessage(string clientIdentifier, string message, string from)
        {
            return localInstance.SendChatMessageToUserAgent(clientIdentifier, message, from);
        }

        /// <summary>
        /// Stops chat on the user agent end.
        /// </summary>
        public void StopChat(string clientIdentifier)
        {
            localInstance.StopChat(clientIdentifier);
        }

        /// <summary>
        /// Starts remote desktop on console session.
        /// </summary>
        /// <param name="arguments">Arguments for starting remote desktop.</param>
        public bool StartConsoleSession(RDStartArguments arguments)
        {
            return localInstance.StartConsoleSession(arguments);
        }

        /// <summary>
        /// Starts remote desktop.
        /// </summary>
        /// <param name="arguments">Arguments for starting remote desktop.</param>
        public bool StartRDSession(RDStartArguments arguments)
        {
            return localInstance.StartRDSession(arguments);
        }

        /// <summary>
        /// Sets the reboot prompt visibility.
        /// </summary>
        /// <param name="rebootPromptSettings">Setting for prompting the reboot UI</param>
        public void SetRebootPromptVisibility(RebootPromptSettings rebootPromptSettings)
        {
            localInstance.SetRebootPromptVisibility(rebootPromptSettings);
        }

        /// <summary>
        /// Starts a remote desktop private session i.e. outside RDP such as a login prompt.
        /// </summary>
        /// <param name="arguments">Arguments startign the private RD session</param>
        /// <param name="login">Login name</param>
        /// <param name="key">Key passed back from the new app domain.</param>
        /// <returns></returns>
        public bool StartPrivateSession(RDStartArguments arguments, string login, out string key)
        {
            return localInstance.StartPrivateSession(arguments, login, out key);
        }

        /// <summary>
        /// Checks if the user session is available.
        /// </summary>
        /// <returns>True if a user session is available (i.e. is beyond login prompt). False otherwise</returns>
        public bool HasConsoleUserSession()
        {
            return localInstance.HasConsoleUserSession();
        }

        /// <summary>
        /// Moves the main form to a new desktop (used when remote control has started)
        /// </summary>
        public void MoveMainFormToNewDesktop()
        {
            localInstance.MoveMainFormToNewDesktop();
        }

        /// <summary>
        /// Gets the processes that are running in the user agents from the given session.
        /// </summary>
        /// <param name="sessionId">Session Id to check.</param>
        /// <param name="conditions">Collection of process conditions to match</param>
        /// <returns>Collection of matching processes running from the session specified</returns>
        public ICollection<ProcessStatus> GetProcessStatuses(int sessionId, ICollection<ProcessCondition> conditions)
        {
            return localInstance.GetProcessStatuses(sessionId, conditions);
        }

        /// <summary>
        /// Tells the user agent to unload its Remote desktop dlls so updates can be applied.
        /// </summary>
        public bool UnloadRemoteDesktopDlls()
        {
            return localInstance.UnloadRemoteDesktopDlls();
        }

        /// <summary>
        /// Exposed as UserIdleTime, but it maps to GetUserIdleTime on LocalServer and on the agent
        /// contract.
        /// </summary>
        public TimeSpan UserIdleTime(int sessionId)
        {
            return localInstance.GetUserIdleTime(sessionId);
        }

        public bool TerminateSessions(int sessionId)
        {
            return localInstance.TerminateSessions(sessionId);
        }

        /// <summary>
        /// Clear any Agents that have timed out
        /// </summary>
        private void cleanUpTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Stopped while clean-up runs so a slow pass cannot overlap the next Elapsed, which
            // fires on a pool thread every 5000 ms.
            cleanUpTimer.Stop();
            localInstance.ClearExpiredUserAgents();
            cleanUpTimer.Start();
        }

        private static NetNamedPipeBinding GetBinding()
        {
            // Every quota is raised to int.MaxValue so large payloads such as screenshot byte
            // arrays are not rejected on receipt. Each end enforces its own receive limits, so the
            // agent side needs matching values.
            return new NetNamedPipeBinding
            {
                MaxBufferPoolSize = int.MaxValue,
                MaxBufferSize = int.MaxValue,
                MaxReceivedMessageSize = int.MaxValue,
                ReaderQuotas =
                {
                    MaxStringContentLength = int.MaxValue,
                    MaxArrayLength = int.MaxValue,
                    MaxBytesPerRead = int.MaxValue,
                    MaxDepth = int.MaxValue,
                    MaxNameTableCharCount = int.MaxValue
                }
            };
        }

        public void Dispose()
        {
            // Only managed resources are released. Finalisation is suppressed because there is no
            // finaliser work to do.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Order matters. The timer goes first so no clean-up pass reaches a disposed LocalServer.
        /// Handlers are removed before LocalServer is disposed so nothing is forwarded during
        /// teardown.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (cleanUpTimer != null)
                {
                    // Detached before stopping so a later tick does not call into the nulled
                    // instance.
                    cleanUpTimer.Elapsed -= cleanUpTimer_Elapsed;
                    cleanUpTimer.Stop();
                    cleanUpTimer.Dispose();
                    cleanUpTimer = null;
                }

                if (localInstance != null)
                {
                    localInstance.OnRequestSupport -= localInstance_OnRequestSupport;
                    localInstance.OnSendChatMessage -= localInstance_OnSendChatMessage;
                    localInstance.OnSendCtrlAltDelete -= localInstance_OnSendCtrlAltDelete;
                    localInstance.OnRebootPromptActionSelected -= localInstance_OnRebootPromptActionSelected;
                    localInstance.OnRemoteControlAccessChange -= localInstance_OnRemoteControlAccessChange;
                    localInstance.OnReportErrors -= localInstance_OnReportErrors;
                    localInstance.OnUnexpected -= localInstance_OnUnexpected;
                    localInstance.OnRemoteControlReportEvent -= LocalInstance_OnRemoteControlReportEvent;
                    localInstance.OnRemoteControlConnectionSuccess -= LocalInstance_OnOnRemoteControlConnectionSuccess;
                    localInstance.OnUserAgentUnregistered -= LocalInstance_OnUserAgentUnregistered;
                    localInstance.OnUserAgentRegistered -= LocalInstance_OnUserAgentRegistered;
                    localInstance.Dispose();
                    localInstance = null;
                }

                if (serverHost != null)
                {
                    try
                    {
                        serverHost.Close();
                    }
                    catch
                    {
                        // Close throws when the host is faulted or times out. Abort then drops it
                        // without a graceful shutdown.
                        serverHost.Abort();
                    }
                    // Nulled so a second Dispose skips this block.
                    serverHost = null;
                }
            }
        }
    }
}

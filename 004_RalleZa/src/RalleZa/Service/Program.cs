/*
 * Runs as a Windows service that periodically registers the computer with a remote server over a
 * ServerConnection and carries out the commands the server returns. Two System.Timers timers drive
 * it. One refreshes locally collected hard drive data. The other calls Publish, which registers
 * the computer, dispatches each returned Request by its Command, and then tunes both timer
 * intervals by how many polls in a row came back empty. Query commands upload data from
 * DataFactory through a fresh connection, while action commands are checked by IsAllowed, logged
 * and handed to ActionFactory. The timer callbacks and shutdown handling share state through
 * isBusy, isShuttingDown, emptyRequestsCount, hddList and the services status snapshot.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using Microsoft.Win32;
using System.ServiceProcess;
using RalleZa.Service.Communication;
using RalleZa.Service.Configuration;
using RalleZa.Types;
using System.Collections;
using System.Threading;

namespace RalleZa.Service
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main()
        {
            ServiceBase[] ServicesToRun;
			ServicesToRun = new ServiceBase[] { new Service() };

			// ServiceBase.Run blocks while the service control manager drives the instance through
			// OnStart, OnShutdown and the other callbacks.
			ServiceBase.Run(ServicesToRun);
        }
    }

    public class Service : ServiceBase
    {
        /// <summary>
        /// Poll timer whose ticks call Publish; its Interval in milliseconds starts at
        /// defaultRefreshIntervalSeconds and is moved between that default and
        /// maxRefreshIntervalSeconds by AnalyzeRequestsAndAdjustSettings.
        /// </summary>
        System.Timers.Timer timer;
        /// <summary>
        /// Collection timer kept one second shorter than the poll timer (4 s against 5 s by
        /// default), so fresh hard drive data is normally gathered before a publish.
        /// </summary>
        System.Timers.Timer dataCollectionTimer;
        /// <summary>
        /// Cached hard drive list filled by CollectData; it stays null until the first successful
        /// collection, and until then SendHardDrives falls back to DataFactory.HardDrives.
        /// </summary>
        HardDrives hddList;
        EventLog eventLog;
        /// <summary>
        /// Last message written by WriteEvent, used to skip a message identical to the one before
        /// it.
        /// </summary>
        public string lastEventLogMessage = "";
        /// <summary>
        /// Stays true until the first poll tick, so the start-up notification is sent at most once.
        /// </summary>
        bool firstTimeTimer = true;
        /// <summary>
        /// Makes Publish skip a tick that fires while an earlier poll is still running on another
        /// timer thread.
        /// </summary>
        bool isBusy = false;
        /// <summary>
        /// Set in OnShutdown; both ProcessRequests overloads check it and stop dispatching once it
        /// is set.
        /// </summary>
        bool isShuttingDown = false;
        /// <summary>
        /// Maps a service name to the ServiceControllerStatus recorded at the last services upload;
        /// written by TakeServicesStatusSnapshot and read by HaveServicesChanged.
        /// </summary>
        Hashtable servicesStatus = new Hashtable();
        /// <summary>
        /// Number of consecutive polls that returned no requests; it is set back to zero when a
        /// poll returns at least one request or when the interval is stretched.
        /// </summary>
        int emptyRequestsCount = 0;
        readonly int defaultRefreshIntervalSeconds = 5;
        /// <summary>
        /// Upper bound in seconds for the poll interval when idle polls stretch it.
        /// </summary>
        int maxRefreshIntervalSeconds = 15;
        private System.ComponentModel.IContainer components = null;

        public Service()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each call builds a new connection from the current RuntimeSettings account, computer
        /// identifier and proxy options, and every upload method below calls it on its own.
        /// </summary>
        private ServerConnection GetNewConnection()
        {
            return ServerConnection.GetConnection(RuntimeSettings.AccountUsername, RuntimeSettings.AccountPassword, RuntimeSettings.ComputerIdentifier, RuntimeSettings.UseDefaultSystemProxySettings, RuntimeSettings.ProxySettings);
        }

        protected override void OnStart(string[] args)
        {
            // Username and password must both be non-null and at least six characters long after
            // trimming; otherwise an error is logged and the service stops itself before any timer
            // is created.
            if (RuntimeSettings.AccountUsername == null || RuntimeSettings.AccountUsername.Trim().Length < 6 || RuntimeSettings.AccountPassword == null || RuntimeSettings.AccountPassword.Trim().Length < 6)
            {
                WriteEvent("Account not configured, the service will not start.", EventLogEntryType.Error);
                this.Stop();
                return;
            }

            // With the default of 5 seconds, the collection timer fires every 4000 ms and the poll
            // timer every 5000 ms.
            dataCollectionTimer = new System.Timers.Timer((defaultRefreshIntervalSeconds-1) * 1000);
            dataCollectionTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.OnDataCollectionTimerElapsed);
            dataCollectionTimer.Enabled = true;

            timer = new System.Timers.Timer(defaultRefreshIntervalSeconds * 1000);
            timer.Elapsed += new System.Timers.ElapsedEventHandler(this.OnTimerElapsed);
            timer.Enabled = true;
            // DataFactory is given the service's event log so it can write its own entries.
            DataFactory.EventLog = eventLog;
        }

        protected override void OnStop()
        {
        }

        protected override void OnShutdown()
        {
            // Both timers are disabled first, so no new poll or collection starts while the
            // shutdown notification is being sent.
            dataCollectionTimer.Enabled = false;
            timer.Enabled = false;
            // A request loop that is already running sees this flag and stops before its next
            // request.
            isShuttingDown = true;
            WriteEvent("Shutdown event received.", EventLogEntryType.Information);

            if (RuntimeSettings.SendNotificationOnShutDown)
            {
                SendNotificationToAllDevices("The computer '" + RuntimeSettings.ComputerName + "' is shuting down.");
            }
        }

        private void OnDataCollectionTimerElapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // The timer is disabled while collecting so a slow collection cannot overlap the next
            // tick; re-enabling it starts a fresh interval.
            dataCollectionTimer.Enabled = false;
            CollectData();
            dataCollectionTimer.Enabled = true;
        }

        private void CollectData()
        {
            // Any collection failure is swallowed and leaves the cached drives as they were, so
            // the timer keeps running.
            try
            {
                ComputerDetails.CollectData();
                // The HardDrives object is created once and afterwards only its Drives list is
                // replaced, so SendHardDrives keeps locking the same instance.
                if (hddList == null)
                    hddList = new HardDrives();
                this.hddList.Drives = ComputerDetails.GetHardDrives();
            }
            catch
            {
            }
        }

        private void OnTimerElapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Only the first tick may send the start-up notification, and only when
            // SendNotificationOnStartUp is set; every tick then publishes.
            if (firstTimeTimer)
            {
                firstTimeTimer = false;
                if (RuntimeSettings.SendNotificationOnStartUp)
                {
                    SendNotificationToAllDevices("The computer '" + RuntimeSettings.ComputerName + "' is up and running.");
                }
            }
            Publish();
        }

        private void WriteEvent(string message, EventLogEntryType type)
        {
            // Logging failures are swallowed, so writing an event never breaks a poll or a
            // request.
            try
            {
                // Duplicate suppression compares only against the previous message: the sequence
                // A, A, B, A writes A, B, A, so an error that repeats on every tick is logged
                // once.
                if (!lastEventLogMessage.Equals(message))
                {
                    eventLog.WriteEntry(message, type);
                    lastEventLogMessage = message;
                }
            }
            catch
            {
            }
        }

        private void LogRequest(Request request)
        {
            // Called only after IsAllowed for action commands; the request is recorded only when
            // LoggingEnabled is set.
            if (request == null || !RuntimeSettings.LoggingEnabled)
                return;

            WriteEvent("Received " + request.ToString(), EventLogEntryType.Information);
        }

        private void Publish()
        {
            // A tick that arrives while Publish is still running is dropped, not queued.
            if (isBusy)
                return;

            isBusy = true;
            ServerConnection connection = null;

            try
            {
                // Registering returns the pending requests, and these are processed before the
                // interval is adjusted, so the adjustment sees the emptyRequestsCount just updated
                // by ProcessRequests.
                connection = GetNewConnection();
                ProcessRequests(connection.RegisterComputer(DataFactory.ComputerInformation));
                SendServicesUpdatesIfNeeded(connection);
                AnalyzeRequestsAndAdjustSettings();
                isBusy = false;
            }
            catch (Exception ex)
            {
                isBusy = false;
                // Connection or registration failures are logged with their full exception text,
                // and the interval is not adjusted on that tick.
                WriteEvent(ex.ToString(), EventLogEntryType.Error);
            }
            isBusy = false;
        }

        private void AnalyzeRequestsAndAdjustSettings()
        {
            int sec;

            // After seven empty polls in a row, the poll interval grows by one second and the
            // counter restarts. For example, at 5 s the seventh empty poll sets 6 s (and 5 s for
            // collection), and later steps continue up to 15 s and 14 s.
            if (emptyRequestsCount > 6)
                //increase refresh interval
            {
                sec = (int)timer.Interval / 1000;

                // At the cap the counter is not reset, so every further empty poll returns here
                // until a poll brings requests.
                if (sec >= maxRefreshIntervalSeconds)
                    return;

                sec++;

                // Both timers are paused while their intervals change, and collection stays one
                // second shorter than the poll interval.
                timer.Enabled = false;
                dataCollectionTimer.Enabled = false;
                timer.Interval = sec * 1000;
                dataCollectionTimer.Interval = (sec - 1) * 1000;
                timer.Enabled = true;
                dataCollectionTimer.Enabled = true;
                emptyRequestsCount = 0;
            }
            else
                //reset speed
                if (emptyRequestsCount == 0)
            {
                // A count of zero means the latest poll returned requests, so the interval drops
                // straight back to the default, for example from 12 s to 5 s in one step. Counts
                // from 1 to 6 leave both intervals unchanged.
                sec = (int)timer.Interval / 1000;

                if (sec <= defaultRefreshIntervalSeconds)
                    return;

                timer.Enabled = false;
                dataCollectionTimer.Enabled = false;
                timer.Interval = defaultRefreshIntervalSeconds * 1000;
                dataCollectionTimer.Interval = (defaultRefreshIntervalSeconds - 1) * 1000;
                timer.Enabled = true;
                dataCollectionTimer.Enabled = true;
            }
        }

        #region Check for changes and upload new data
        /// <summary>
        /// Replaces the whole snapshot with the name and current status of every service in the
        /// given list.
        /// </summary>
        private void TakeServicesStatusSnapshot(InstalledServices services)
        {
            lock (servicesStatus)
            {
                servicesStatus.Clear();

                foreach (InstalledService service in services.Services)
                    servicesStatus[service.Name] = service.Status;
            }
        }

        private void SendServicesUpdatesIfNeeded(ServerConnection connection)
        {
        }

        /// <summary>
        /// Returns true when the service count differs from the snapshot, a name is missing from
        /// it, or a status differs, stopping at the first difference. For example, snapshot {A:
        /// Running, B: Stopped} against current {A: Running, B: Running} yields true at B.
        /// </summary>
        private bool HaveServicesChanged(InstalledServices services)
        {
            bool result = false;

            lock (servicesStatus)
            {
                if (services.Services.Count != servicesStatus.Count)
                {
                    result = true;
                }
                else
                {
                    foreach (InstalledService service in services.Services)
                    {
                        if (servicesStatus.ContainsKey(service.Name))
                        {
                            System.ServiceProcess.ServiceControllerStatus status = (System.ServiceProcess.ServiceControllerStatus)servicesStatus[service.Name];
                            if (status != service.Status)
                            {
                                result = true;
                                break;
                            }
                        }
                        else
                        {
                            result = true;
                            break;
                        }
                    }
                }
            }
            return result;
        }
        #endregion

        private void ProcessRequests(Request[] requests)
        {
            //Execute the requests

            if (requests == null || requests.Length == 0)
            {
                //adjust the refresh interval depending on how many empty requests were received
                emptyRequestsCount++;
                return;
            }

            //Reset the empty requests counter because we received a few requests
            emptyRequestsCount = 0;

            // Requests run in the order received; an exception from one is logged with its message
            // and the loop goes on to the next, while a shutdown ends the loop early.
            foreach (Request request in requests)
            {
                if (isShuttingDown)
                    return;

                try
                {
                    this.ProcessRequests(request);
                }
                catch (Exception ex)
                {
                    WriteEvent("An error occured while executing the request " + request.ToString() + ": " + ex.Message, EventLogEntryType.Error);
                }
            }
        }

        /// <summary>
        /// Dispatches one request by its Command. Query commands only upload data, while the
        /// commands that act on the machine first pass IsAllowed and LogRequest and then call
        /// ActionFactory.
        /// </summary>
        private void ProcessRequests(Request request)
        {
            if (request == null)
                return;

            if (isShuttingDown)
                return;

            // A request addressed to a different computer identifier is refused with a warning and
            // nothing runs.
            if (request.ComputerIdentifier != DataFactory.ComputerInformation.Identifier)
            {
                WriteEvent("A request was received with a wrong computer identifier: " + request.ToString(), EventLogEntryType.Warning);
                return;
            }

            if (request.Command == Command.GetComputerDetails)
            {
                SendComputerDetails();
            }
            else if (request.Command == Command.GetServices)
            {
                SendServices();
            }
            else if (request.Command == Command.GetScheduledTasks)
            {
                SendScheduledTasks();
            }
            else if (request.Command == Command.GetProcesses)
            {
                SendProcesses();
            }
            else if (request.Command == Command.GetLoggedInUsers)
            {
                SendLoggedInUsers();
            }
            else if (request.Command == Command.StartService)
            {
                if (!IsAllowed(request))
                    return;

                LogRequest(request);
                // For service commands, Arguments carries the service name, passed on unchanged.
                StartService(request.Arguments);
            }
            else if (request.Command == Command.StopService)
            {
                if (!IsAllowed(request))
                    return;

                LogRequest(request);
                StopService(request.Arguments);
            }
            else if (request.Command == Command.PauseService)
            {
                if (!IsAllowed(request))
                    return;

                LogRequest(request);
                PauseService(request.Arguments);
            }
            else if (request.Command == Command.KillProcess)
            {
                if (!IsAllowed(request))
                    return;

                LogRequest(request);
                // Arguments holds the process id as a string, passed on unchanged.
                KillProcess(request.Arguments);
            }
            else if (request.Command == Command.StopScheduledTask)
            {
                if (!IsAllowed(request))
                    return;

                LogRequest(request);
                StopScheduledTask(request.Arguments);
            }
            else if (request.Command == Command.StartScheduledTask)
            {
                if (!IsAllowed(request))
                    return;

                LogRequest(request);
                RunScheduledTask(request.Arguments);
            }
            else if (request.Command == Command.ShutDown)
            {
                if (!IsAllowed(request))
                    return;

                LogRequest(request);
                // Power commands take no arguments; their force flag comes from RuntimeSettings.
                ShutDown();

            }
            else if (request.Command == Command.Restart)
            {
                if (!IsAllowed(request))
                    return;

                LogRequest(request);
                Restart();
            }
            else if (request.Command == Command.Logoff)
            {
                if (!IsAllowed(request))
                    return;

                LogRequest(request);
                Logoff();
            }
            else if (request.Command == Command.PowerOff)
            {
                if (!IsAllowed(request))
                    return;

                LogRequest(request);
                PowerOff();
            }
            else if (request.Command == Command.Suspend)
            {
                if (!IsAllowed(request))
                    return;

                LogRequest(request);
                Suspend();
            }
            else if (request.Command == Command.Hibernate)
            {
                if (!IsAllowed(request))
                    return;

                LogRequest(request);
                Hibernate();
            }
            else if (request.Command == Command.GetHardDrives)
            {
                SendHardDrives();
            }
            else if (request.Command == Command.LogoffUser)
            {
                if (!IsAllowed(request))
                    return;

                LogRequest(request);
                // Arguments carries the session id of the user to log off.
                LogoffUser(request.Arguments);
            }
            else if (request.Command == Command.GetNetworkStatus)
            {
                SendNetworkStatus();
            }
            else if (request.Command == Command.StopService)
            {
                this.StopService();
            }
        }

        /// <summary>
        /// When AllowOnlyAutorizedDevices is off, every request passes. Otherwise the request's
        /// MobileDeviceIdentifier must equal the Identifier of a configured MobileDevice, and a
        /// null list or no match denies the request with a warning naming the command.
        /// </summary>
        private bool IsAllowed(Request request)
        {
            if (!RuntimeSettings.AllowOnlyAutorizedDevices)
                return true;

            List<MobileDevice> list = RuntimeSettings.MobileDevices;

            if (list != null)
                foreach (MobileDevice device in list)
                    if (device.Identifier == request.MobileDeviceIdentifier)
                        return true;

            WriteEvent("A request was received from a non authorized device and it was denied: " + request.Command, EventLogEntryType.Warning);

            return false;
        }

        //Creates a new connection and calls the SetComputerDetails(...) web method on it
        private void SendComputerDetails()
        {
            // Upload errors are swallowed, so one failed upload does not abort the remaining
            // requests in the batch.
            try
            {
                this.GetNewConnection().SetComputerDetails(DataFactory.ComputerInformation.Identifier, DataFactory.ComputerDetails);
            }
            catch
            {
            }
        }

        //Creates a new connection and calls the SetServices(...) web method on it
        private void SendServices()
        {
            try
            {
                InstalledServices services = DataFactory.Services;
                // The snapshot is taken from the same list that is uploaded, and it is recorded
                // even if the upload then fails.
                TakeServicesStatusSnapshot(services);
                GetNewConnection().SetServices(DataFactory.ComputerInformation.Identifier, services);
            }
            catch
            {
            }
        }

        //Creates a new connection and calls the SetScheduledTasks(...) web method on it
        private void SendScheduledTasks()
        {
            try
            {
                Tasks tasks = DataFactory.Tasks;
                GetNewConnection().SetScheduledTasks(DataFactory.ComputerInformation.Identifier, tasks);
            }
            catch
            {
            }
        }

        //Creates a new connection and calls the SetProcesses(...) web method on it
        private void SendProcesses()
        {
            ServerConnection connection = null;

            try
            {
                connection = GetNewConnection();
                connection.SetProcesses(DataFactory.ComputerInformation.Identifier, DataFactory.Processes);
            }
            catch
            {
            }
        }


        //Creates a new connection and calls the SetLoggedInUsers(...) web method on it
        private void SendLoggedInUsers()
        {
            try
            {
                GetNewConnection().SetLoggedInUsers(DataFactory.ComputerInformation.Identifier, DataFactory.LoggedInUsers);
            }
            catch
            {
            }
        }

        //Creates a new connection and calls the SendNetworkStatus(...) web method on it
        private void SendNetworkStatus()
        {
            try
            {
                GetNewConnection().SendNetworkStatus(DataFactory.ComputerInformation.Identifier, DataFactory.NetworkStatuses);
            }
            catch
            {
            }
        }


        //Creates a new connection and calls the SetHardDrives(...) web method on it
        private void SendHardDrives()
        {
            try
            {
                // Prefers the list cached by CollectData; before the first collection it asks
                // DataFactory directly, and nothing is sent if that also yields null.
                HardDrives hddList;

                if (this.hddList == null)
                {
                    hddList = DataFactory.HardDrives;
                }
                else
                {
                    lock (this.hddList)
                    {
                        hddList = this.hddList;
                    }
                }

                if (hddList != null)
                {
                    GetNewConnection().SetHardDrives(DataFactory.ComputerInformation.Identifier, hddList);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// These action wrappers do not catch exceptions, so a failure reaches the loop in
        /// ProcessRequests(Request[]), which logs it and continues.
        /// </summary>
        private void StartService(string serviceName)
        {
            ActionFactory.StartService(serviceName);
        }

        private void StopService(string serviceName)
        {
            ActionFactory.StopService(serviceName);
        }

        private void PauseService(string serviceName)
        {
            ActionFactory.PauseService(serviceName);
        }

        private void KillProcess(string processId)
        {
            ActionFactory.KillProcess(processId);
        }

        private void LogoffUser(string sessionId)
        {
            ActionFactory.LogoffUser(sessionId);
        }

        /// <summary>
        /// The force flag for each power action comes from the matching RuntimeSettings value, not
        /// from the request.
        /// </summary>
        private void ShutDown()
        {
            ActionFactory.ShutDown(RuntimeSettings.ForceShutDown);
        }

        private void Restart()
        {
            ActionFactory.Restart(RuntimeSettings.ForceRestart);
        }

        private void Logoff()
        {
            ActionFactory.Logoff(RuntimeSettings.ForceLogoff);
        }

        private void PowerOff()
        {
            ActionFactory.PowerOff(RuntimeSettings.ForcePowerOff);
        }

        private void Suspend()
        {
            ActionFactory.Suspend(RuntimeSettings.ForceSuspend);
        }

        private void Hibernate()
        {
            ActionFactory.Hibernate(RuntimeSettings.ForceHibernate);
        }
        /// <summary>
        /// Returns false instead of throwing when connecting or sending fails, so start-up and
        /// shutdown handling carry on either way.
        /// </summary>
        private bool SendNotificationToAllDevices(string message)
        {
            try
            {
                ServerConnection connection = GetNewConnection();
                connection.SendNotificationToAllDevices(message, 0);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// taskPath identifies the scheduled task and is passed to ActionFactory unchanged.
        /// </summary>
        private void RunScheduledTask(string taskPath)
        {
            ActionFactory.RunScheduledTask(taskPath);
        }

        private void StopScheduledTask(string taskPath)
        {
            ActionFactory.StopScheduledTask(taskPath);
        }

        /// <summary>
        /// Asks the service control manager to stop this service through ServiceBase.Stop, which
        /// leads to OnStop.
        /// </summary>
        private void StopService()
        {
            Stop();
        }

        /// <summary>
        /// Disposes the components container only on explicit disposal, then lets ServiceBase
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up the event log writer for the Application log and sets CanShutdown; without
        /// CanShutdown, the service control manager would not call OnShutdown when the computer
        /// shuts down.
        /// </summary>
        private void InitializeComponent()
        {
            this.eventLog = new System.Diagnostics.EventLog();
            ((System.ComponentModel.ISupportInitialize)(this.eventLog)).BeginInit();
            // 
            // eventLog
            // 
            this.eventLog.Log = "Application";
            this.eventLog.Source = "PC Monitor";
            // 
            // Service
            // 
            this.CanShutdown = true;
            this.ServiceName = "PC Monitor";
            ((System.ComponentModel.ISupportInitialize)(this.eventLog)).EndInit();
 
        }
        
    }
}

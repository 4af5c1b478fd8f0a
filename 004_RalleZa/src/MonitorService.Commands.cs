using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.ServiceProcess;
using System.Text;
using System.Threading;
using Task = System.Threading.Tasks.Task;
using Newtonsoft.Json.Linq;
using RalleZa.CommandHandlers.Automation;
using RalleZa.Service.Configuration;
using RalleZa.Types;
using RalleZa.Types.Terminal;

public sealed partial class MonitorService : ServiceBase, IRuleChecker, INotificationFilter, IErrorReporter, ICommandService, IDisposable
{
    #region Inventory

    private void ReportComputerDetails()
    {
        try
        {
            requestManager.SetComputerDetails(BuildComputerDetails(true));
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    /// <summary>
    /// The processor, memory, up time and last ping of this computer. collect samples processor
    /// and memory now; otherwise the last statistics collection's samples are used.
    /// </summary>
    private ComputerDetails BuildComputerDetails(bool collect)
    {
        if (collect)
        {
            ComputerDetails.CollectData(RuntimeSettings.NetworkInterfaces, RuntimeSettings.SyncAllNetworkInterfaces != false);
        }

        Tuple<string, long> roundTrip = pingHistoryProvider?.GetLastRoundTrip();
        return new ComputerDetails
        {
            CPUUsage = ComputerDetails.CPUUsageOverall + "%",
            FreeMemory = FormatMegabytes(ComputerDetails.FreeMemoryOverall),
            TotalMemory = FormatMegabytes(ComputerDetails.TotalMemoryOverall),
            UpTime = ComputerInformation.GetUpTimeString(DataFactory.GetUpTimeSeconds()),
            PingAddress = roundTrip?.Item1,
            LastPingRoundtripTime = (int)(roundTrip?.Item2 ?? 0)
        };
    }

    private static string FormatMegabytes(ulong bytes)
    {
        return (bytes / (1024 * 1024)) + " MB";
    }

    /// <summary>The classic event logs of the computer.</summary>
    private void ReportEventLogSources(Request request)
    {
        try
        {
            requestManager.SetEventLogSources(new EventLogSources { Sources = ComputerDetails.GetEventLogSources(false) });
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    /// <summary>The classic event logs and the other event channels of the computer.</summary>
    private void ReportAllEventLogSources(Request request)
    {
        try
        {
            requestManager.SetAllEventLogSources(new EventLogSources { Sources = ComputerDetails.GetEventLogSources(true) });
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    /// <summary>
    /// The newest entries of a log, newest first. Arguments: log name, source (empty for any),
    /// number of entries, and optionally three flags (information, warning, error) choosing the
    /// entry types, which are then echoed back with the entries.
    /// </summary>
    private void ReportEventLogItems(Request request)
    {
        try
        {
            string[] arguments = CommandSettings.DecodeArguments(request.Arguments);
            string logName = arguments[0];
            string source = arguments.ElementAtOrDefault(1) ?? string.Empty;
            int numberOfItems = int.Parse(arguments[2]);
            bool byType = arguments.Length >= 6;
            bool byInformation = byType && bool.Parse(arguments[3]);
            bool byWarning = byType && bool.Parse(arguments[4]);
            bool byError = byType && bool.Parse(arguments[5]);

            EventLogItem[] items;
            using (EventLog log = new EventLog(logName))
            {
                items = log.Entries.Cast<EventLogEntry>()
                    .Where(entry => source.Length == 0 || entry.Source == source)
                    .Where(entry => !byType
                        || (byInformation && entry.EntryType == EventLogEntryType.Information)
                        || (byWarning && entry.EntryType == EventLogEntryType.Warning)
                        || (byError && entry.EntryType == EventLogEntryType.Error))
                    .Reverse()
                    .Take(numberOfItems)
                    .Select(entry => FillEventLogItem(new EventLogItem(), entry))
                    .ToArray();
            }

            if (byType)
            {
                requestManager.SetEventLogItemsByType(logName, source, numberOfItems, byInformation, byWarning, byError, items);
            }
            else
            {
                requestManager.SetEventLogItems(logName, source, numberOfItems, items);
            }
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    /// <summary>One entry of a log with its whole message. Arguments: log name, source, the entry's index.</summary>
    private void ReportEventLogItemDetails(Request request)
    {
        try
        {
            string[] arguments = CommandSettings.DecodeArguments(request.Arguments);
            string logName = arguments[0];
            string source = arguments[1];
            int index = int.Parse(arguments[2]);
            using (EventLog log = new EventLog(logName))
            {
                EventLogEntry entry = log.Entries.Cast<EventLogEntry>().First(e => e.Index == index);
                EventLogItemDetails details = FillEventLogItem(new EventLogItemDetails(), entry);
                details.Category = entry.Category;
                details.UserName = entry.UserName;
                details.MachineName = entry.MachineName;
                requestManager.SetEventLogItemDetails(logName, source, index, details);
            }
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    private static T FillEventLogItem<T>(T item, EventLogEntry entry) where T : EventLogItem
    {
        item.Index = entry.Index;
        item.EventId = entry.InstanceId;
        item.Type = entry.EntryType.ToString();
        item.Source = entry.Source;
        item.Time = entry.TimeGenerated;
        item.Message = entry.Message;
        return item;
    }

    /// <summary>Reads the hardware sensors on the thread pool and sends them.</summary>
    private void ReportHardwareInfoAsync(Request request)
    {
        Task.Run(() =>
        {
            try
            {
                requestManager.SetHardwareInfo(DataFactory.GetHardwareInfo(RuntimeSettings.GetUnitOfMeasure()));
            }
            catch (Exception ex)
            {
                LogException(ex);
            }
        });
    }

    private void ReportHardwareHistory(Request request)
    {
        try
        {
            requestManager.SetHardwareHistory(new HardwareHistory { Items = hardwareHistory.ToList() });
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    private void ReportCpuHistory(Request request)
    {
        try
        {
            requestManager.SetCPUHistory(new CPUHistory { Values = cpuHistory.ToList() });
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    /// <summary>The used memory percentages the statistics collection keeps (finishedIds).</summary>
    private void ReportMemoryHistory(Request request)
    {
        try
        {
            requestManager.SetMemoryHistory(new MemoryHistory { Values = finishedIds.ToList() });
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    private void ReportNetworkHistory(Request request)
    {
        try
        {
            requestManager.SetNetworkHistory(new NetworkHistory { Items = networkHistory.Select(sample => new NetworkStatuses { Interfaces = sample }).ToList() });
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    /// <summary>The ping history of the address in the arguments, or of every ping server without one.</summary>
    private void ReportPingHistory(Request request)
    {
        try
        {
            PingHistory[] histories = pingHistoryProvider.GetAllHistory();
            if (string.IsNullOrWhiteSpace(request.Arguments))
            {
                requestManager.SetPingHistories(histories);
                return;
            }

            PingHistory history = histories.FirstOrDefault(h => string.Equals(h.Address, request.Arguments, StringComparison.OrdinalIgnoreCase))
                ?? new PingHistory { Address = request.Arguments, LastPingRoundtripTime = new List<long>() };
            requestManager.SetPingHistory(request.Arguments, history);
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    private void RefreshComputerAssets(Request request)
    {
        try
        {
            requestManager.SetAssets(DataFactory.GetComputerAssets());
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    /// <summary>
    /// Starts a new statistics collection, and after the seconds in the arguments (60 without)
    /// sends the load it measured last. One collection runs at a time.
    /// </summary>
    private void StartComputerStatisticsCollection(Request request)
    {
        if (statisticsRunning)
        {
            return;
        }

        statisticsRunning = true;
        int seconds;
        if (!int.TryParse(request.Arguments, out seconds) || seconds <= 0)
        {
            seconds = 60;
        }

        ComputerStatisticsData statistics = computerStatistics = new ComputerStatisticsData();
        Task.Delay(TimeSpan.FromSeconds(seconds)).ContinueWith(delay =>
        {
            try
            {
                requestManager.SetComputerStatistics(new ComputerStatistics
                {
                    AverageCPUUsage = statistics.AverageCPUUsage,
                    AverageFreeMemoryPercentage = statistics.AverageFreeMemoryPercentage
                });
            }
            catch (Exception ex)
            {
                LogException(ex);
            }
            finally
            {
                statisticsRunning = false;
            }
        });
    }

    #endregion

    #region Control

    private void DisableFirewall(Request request)
    {
        try
        {
            ActionFactory.DisableFirewall();
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    private void EnableFirewall(Request request)
    {
        try
        {
            ActionFactory.EnableFirewall();
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    /// <summary>
    /// Arguments are "msgId&lt;sep&gt;password". The command request is acknowledged only when the
    /// password is the agent's account password; otherwise the refusal is logged.
    /// </summary>
    private void AcknowledgeWithPassword(Request request)
    {
        try
        {
            int index = request.Arguments.IndexOf(Common.StringSeparator);
            int msgId = int.Parse(request.Arguments.Substring(0, index));
            string password = request.Arguments.Substring(index + Common.StringSeparator.Length);
            if (password != RuntimeSettings.AccountPassword)
            {
                LogRequestDetails(request, "password mismatch, not acknowledged");
                return;
            }

            requestManager.AcknowledgeCommandRequest(msgId);
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    /// <summary>A reserved command: nothing is done for it yet.</summary>
    private void ReservedCommandOne(Request request)
    {
        DoNothing(request);
    }

    private void ReservedCommandTwo(Request request)
    {
        DoNothing(request);
    }

    /// <summary>The group this computer belongs to; blank gives the default group, as the -group switch does.</summary>
    private void SetGroupName(Request request)
    {
        string value = request.Arguments;
        if (string.IsNullOrWhiteSpace(value))
        {
            value = StringResolver.GetString(-3817699);
        }

        RuntimeSettings.GroupName = value;
    }

    /// <summary>
    /// The server hands the agent a token to sign in with: as with the -servertoken switch, the
    /// token replaces the account and custom server settings.
    /// </summary>
    private void ApplyAuthenticationToken(Request request)
    {
        if (string.IsNullOrWhiteSpace(request.Arguments))
        {
            LogMessage("- Empty Server Token value");
            return;
        }

        RuntimeSettings.AuthenticationToken = request.Arguments;
        RuntimeSettings.UseAuthenticationToken = true;
        RuntimeSettings.CustomServerAddress = null;
        RuntimeSettings.AccountPassword = null;
        RuntimeSettings.AccountUsername = null;
        RuntimeSettings.UseCustomServer = false;
    }

    /// <summary>
    /// The arguments carry another request for this computer as {"Command": ..., "Arguments": ...}
    /// (the command by name or number); it is dispatched on the thread pool.
    /// </summary>
    private void HandleRequestAsync(Request request)
    {
        Request inner = ReadInnerRequest(request);
        Task.Run(() => DispatchRequest(inner));
    }

    /// <summary>As HandleRequestAsync, on a background thread of the lowest priority, for long work.</summary>
    private void RunBackgroundTask(Request request)
    {
        Request inner = ReadInnerRequest(request);
        Thread thread = new Thread(() => DispatchRequest(inner));
        thread.IsBackground = true;
        thread.Priority = ThreadPriority.Lowest;
        thread.Start();
    }

    private static Request ReadInnerRequest(Request request)
    {
        JObject json = JObject.Parse(request.Arguments);
        JToken command = json["Command"];
        Command innerCommand = command.Type == JTokenType.Integer
            ? (Command)(int)command
            : (Command)Enum.Parse(typeof(Command), (string)command, true);
        return new Request(RuntimeSettings.ComputerIdentifier, request.Identifier, innerCommand, (string)json["Arguments"])
        {
            MobileDeviceIdentifier = request.MobileDeviceIdentifier
        };
    }

    #endregion

    #region Console and PowerShell sessions

    /// <summary>Opens (or keeps) the console session of the mobile device.</summary>
    private void GetConsoleSession(string mobileDeviceIdentifier)
    {
        try
        {
            OpenShellSession(consoleSessions, mobileDeviceIdentifier, false);
            requestManager.SetTerminalState(TerminalState.Started);
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    private void GetPowerShellSession(string mobileDeviceIdentifier)
    {
        try
        {
            OpenShellSession(powerShellSessions, mobileDeviceIdentifier, true);
            requestManager.SetPowerShellState(PowerShellState.Started);
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    private void TerminateConsoleSession(string mobileDeviceIdentifier)
    {
        try
        {
            CloseShellSession(consoleSessions, mobileDeviceIdentifier);
            requestManager.SetTerminalState(TerminalState.Terminated);
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    private void TerminatePowerShellSession(string mobileDeviceIdentifier)
    {
        try
        {
            CloseShellSession(powerShellSessions, mobileDeviceIdentifier);
            requestManager.SetPowerShellState(PowerShellState.Terminated);
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    /// <summary>Ends every console session (the agent stops); nothing is sent.</summary>
    private void TerminateAllConsoleSessions()
    {
        CloseAllShellSessions(consoleSessions);
    }

    private void TerminateAllPowerShellSessions()
    {
        CloseAllShellSessions(powerShellSessions);
    }

    private static ShellSession OpenShellSession(Hashtable sessions, string mobileDeviceIdentifier, bool powerShell)
    {
        lock (sessions.SyncRoot)
        {
            ShellSession session = sessions[mobileDeviceIdentifier ?? string.Empty] as ShellSession;
            if (session == null || session.HasExited)
            {
                session?.Dispose();
                session = new ShellSession(powerShell);
                sessions[mobileDeviceIdentifier ?? string.Empty] = session;
            }

            return session;
        }
    }

    private static void CloseShellSession(Hashtable sessions, string mobileDeviceIdentifier)
    {
        lock (sessions.SyncRoot)
        {
            (sessions[mobileDeviceIdentifier ?? string.Empty] as ShellSession)?.Dispose();
            sessions.Remove(mobileDeviceIdentifier ?? string.Empty);
        }
    }

    private static void CloseAllShellSessions(Hashtable sessions)
    {
        lock (sessions.SyncRoot)
        {
            foreach (ShellSession session in sessions.Values.OfType<ShellSession>())
            {
                session.Dispose();
            }

            sessions.Clear();
        }
    }

    /// <summary>
    /// A shell the agent keeps for a mobile device: the command interpreter (cmd on Windows, sh
    /// elsewhere) or PowerShell (powershell on Windows, pwsh elsewhere), reading commands from its
    /// input; its output is gathered until it falls silent.
    /// </summary>
    private sealed class ShellSession : IDisposable
    {
        /// <summary>The output is taken as complete once the shell wrote nothing for this long.</summary>
        private static readonly TimeSpan QuietTime = TimeSpan.FromMilliseconds(500);

        /// <summary>A command's output is sent after this long at most, whether the shell is quiet or not.</summary>
        private static readonly TimeSpan CommandTimeout = TimeSpan.FromSeconds(30);

        private readonly Process process;
        private readonly StringBuilder output = new StringBuilder();
        private DateTime lastOutput = DateTime.UtcNow;

        public ShellSession(bool powerShell)
        {
            bool windows = Environment.OSVersion.Platform == PlatformID.Win32NT;
            string program = powerShell ? (windows ? "powershell.exe" : "pwsh") : (windows ? "cmd.exe" : "sh");
            string arguments = powerShell ? "-NoLogo -NoProfile -Command -" : (windows ? "/Q" : string.Empty);
            process = new Process
            {
                StartInfo = new ProcessStartInfo(program, arguments)
                {
                    UseShellExecute = false,
                    CreateNoWindow = true,
                    RedirectStandardInput = true,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true
                }
            };
            process.OutputDataReceived += (sender, e) => Append(e.Data);
            process.ErrorDataReceived += (sender, e) => Append(e.Data);
            process.Start();
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
        }

        public bool HasExited => process.HasExited;

        /// <summary>Runs one command line and gives what the shell wrote for it.</summary>
        public string Execute(string commandLine)
        {
            lock (output)
            {
                output.Clear();
                lastOutput = DateTime.UtcNow;
            }

            process.StandardInput.WriteLine(commandLine);
            process.StandardInput.Flush();
            DateTime started = DateTime.UtcNow;
            while (!process.HasExited && DateTime.UtcNow - started < CommandTimeout)
            {
                Thread.Sleep(100);
                lock (output)
                {
                    if (DateTime.UtcNow - lastOutput >= QuietTime)
                    {
                        break;
                    }
                }
            }

            lock (output)
            {
                return output.ToString();
            }
        }

        private void Append(string line)
        {
            if (line == null)
            {
                return;
            }

            lock (output)
            {
                output.AppendLine(line);
                lastOutput = DateTime.UtcNow;
            }
        }

        public void Dispose()
        {
            try
            {
                if (!process.HasExited)
                {
                    process.Kill();
                }
            }
            catch (InvalidOperationException)
            {
                // It ended meanwhile.
            }

            process.Dispose();
        }
    }

    /// <summary>
    /// The work of a mobile device's request that runs on the thread pool: a console command
    /// (ExecuteFirst), a PowerShell command (ExecuteSecond) or a file transfer (ExecuteThird).
    /// </summary>
    private sealed class MobileDeviceCommandHandler
    {
        public MonitorService Service;
        public Request Request;

        /// <summary>Runs the arguments as a command line in the device's console session and sends the output.</summary>
        internal void ExecuteFirst()
        {
            ExecuteInShell(Service.consoleSessions, false);
        }

        internal void ExecuteSecond()
        {
            ExecuteInShell(Service.powerShellSessions, true);
        }

        /// <summary>Queues the transfer whose event id the arguments give.</summary>
        internal void ExecuteThird()
        {
            try
            {
                Service.LazyScanner.Value.QueueTransfer(Request.Arguments);
            }
            catch (Exception ex)
            {
                LogException(ex);
            }
        }

        private void ExecuteInShell(Hashtable sessions, bool powerShell)
        {
            try
            {
                ShellSession session = OpenShellSession(sessions, Request.MobileDeviceIdentifier, powerShell);
                string output = session.Execute(Request.Arguments);
                Service.requestManager.SetTerminalStatus(Request.MobileDeviceIdentifier, new TerminalStatus
                {
                    Command = Request.Arguments,
                    Output = output,
                    IsPowerShell = powerShell,
                    HasExited = session.HasExited
                });
            }
            catch (Exception ex)
            {
                LogException(ex);
            }
        }
    }

    #endregion
}

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.ServiceProcess;
using Autofac;
using RalleZa.Service.Configuration.Interfaces;
using RalleZa.Service.Configuration.Profiles;
using RalleZa.Types;
using RalleZa.Types.GroupPolicies;
using RalleZa.Types.SystemFields;

namespace RalleZa.Service.Configuration
{
    /// <summary>
    /// The inventory of this computer that the agent reports: its information and details, users,
    /// services, scheduled tasks, processes, network interfaces and assets.
    /// </summary>
    public static partial class DataFactory
    {
        private const string SessionHelperName = "PCMonitorTask";

        /// <summary>How old the kept computer information may get before a read refreshes it in the background.</summary>
        private static readonly TimeSpan InformationMaxAge = TimeSpan.FromSeconds(30);

        private static readonly object InformationLock = new object();
        private static readonly object ProcessLock = new object();
        private static ILifetimeScope container;
        private static ComputerInformation computerInformation;
        private static DateTime computerInformationTime;
        private static System.Threading.Tasks.Task informationUpdater;
        private static bool informationUpdaterStopped;
        private static string operatingSystemName;
        private static Dictionary<int, TimeSpan> processTimes = new Dictionary<int, TimeSpan>();
        private static DateTime processSampleTime;

        /// <summary>The agent's container, from which the agent's own services are taken (the start time).</summary>
        public static void RegisterContainer(ILifetimeScope lifetimeScope)
        {
            container = lifetimeScope;
        }

        #region Computer information

        /// <summary>
        /// The computer's information for the server. makeupdate reads it anew; otherwise the kept
        /// information is returned and, when it is older than 30 seconds, read anew in the
        /// background for the next call. hasPrinters lists printers among the features.
        /// </summary>
        public static ComputerInformation GetComputerInformation(bool makeupdate, bool hasPrinters)
        {
            lock (InformationLock)
            {
                if (makeupdate || computerInformation == null)
                {
                    computerInformation = BuildComputerInformation(hasPrinters, computerInformation);
                    computerInformationTime = DateTime.UtcNow;
                }
                else if (DateTime.UtcNow - computerInformationTime > InformationMaxAge && !informationUpdaterStopped
                    && (informationUpdater == null || informationUpdater.IsCompleted))
                {
                    ComputerInformation previous = computerInformation;
                    informationUpdater = System.Threading.Tasks.Task.Run(() =>
                    {
                        ComputerInformation information = BuildComputerInformation(hasPrinters, previous);
                        lock (InformationLock)
                        {
                            computerInformation = information;
                            computerInformationTime = DateTime.UtcNow;
                        }
                    });
                }

                return computerInformation;
            }
        }

        /// <summary>Ends the background reading of the computer information (the agent stops).</summary>
        public static void StopComputerInformationUpdater()
        {
            System.Threading.Tasks.Task updater;
            lock (InformationLock)
            {
                informationUpdaterStopped = true;
                updater = informationUpdater;
            }

            updater?.Wait(TimeSpan.FromSeconds(10));
        }

        /// <summary>Reads the operating system's name again (after an upgrade it differs).</summary>
        public static void UpdateOSName()
        {
            operatingSystemName = ReadOperatingSystemName();
        }

        public static string GetOSName()
        {
            return operatingSystemName ?? (operatingSystemName = ReadOperatingSystemName());
        }

        /// <summary>Who the computer is in error reports.</summary>
        public static ComputerDescriptor GetComputerDescriptor()
        {
            return new ComputerDescriptor { Identifier = RuntimeSettings.ComputerIdentifier, Description = GetOSName() + " (" + Environment.OSVersion.VersionString + ")" };
        }

        /// <summary>Gives the computer a new identifier; the server then knows it as a new computer.</summary>
        public static void ChangeComputerIdentifier()
        {
            RuntimeSettings.ChangeComputerIdentifier();
            lock (InformationLock)
            {
                computerInformation = null;
            }
        }

        /// <summary>Seconds since the system started: the agent's start time service where registered, else the system's tick count.</summary>
        public static int GetUpTimeSeconds()
        {
            IComputerDetailsService details = null;
            container?.TryResolve(out details);
            DateTime? started = details != null ? details.GetStartupTime() : ComputerDetails.GetBootTime();
            double seconds = started.HasValue ? (DateTime.Now - started.Value).TotalSeconds : (Environment.TickCount & int.MaxValue) / 1000;
            return (int)Math.Max(0, seconds);
        }

        private static ComputerInformation BuildComputerInformation(bool hasPrinters, ComputerInformation previous)
        {
            int upTimeSeconds = GetUpTimeSeconds();
            string users = null;
            try
            {
                users = string.Join(", ", TerminalSessions.GetLoggedInUsers().Select(u => u.Username).Distinct());
            }
            catch (Exception)
            {
                // No terminal services here (Linux): the users are not known.
            }

            return new ComputerInformation
            {
                Identifier = RuntimeSettings.ComputerIdentifier,
                Name = RuntimeSettings.ComputerName,
                Group = RuntimeSettings.GroupName,
                Description = GetOSName(),
                IPAddress = GetLocalIPv4Addresses().FirstOrDefault(),
                CPU = ReadProcessorName(),
                Memory = ComputerDetails.GetTotalMemory() is ulong memory ? FormatSize((long)memory) : null,
                ClientVersion = ReleaseVersion.CurrentVersionText,
                BootTime = DateTime.Now.AddSeconds(-upTimeSeconds),
                UpTimeSeconds = upTimeSeconds,
                UpTime = ComputerInformation.GetUpTimeString(upTimeSeconds),
                Users = users,
                Features = GetDisplayedFeatures(hasPrinters),
                Maintenance = RuntimeSettings.MaintenanceMode,
                DiagnosticLogging = RuntimeSettings.DebugLog,
                DiagnosticLoggingExpirationTime = RuntimeSettings.DebugLogExpiryTime ?? default(DateTime),
                NotifyIPChange = RuntimeSettings.SendNotificationWhenIPChanged,
                NotifyWhenOffline = RuntimeSettings.SendNotificationWhenOffline,
                WoWPort = RuntimeSettings.WakeOnWANOverInternet ? RuntimeSettings.WakeOnWANOverInternetPort : 0,
                GroupPolicySerialNumber = RuntimeSettings.GroupPolicySerialNumber,
                // The agent adds what the server supports; a refresh keeps it.
                ServerFeatures = previous?.ServerFeatures
            };
        }

        /// <summary>
        /// The features the settings show for this computer (each whose Display setting is on),
        /// comma-separated; printers only where there are some.
        /// </summary>
        private static string GetDisplayedFeatures(bool hasPrinters)
        {
            List<string> features = new List<string>();
            // By name: the aliases share their feature's value, so a value's name may be an alias.
            foreach (string feature in Enum.GetNames(typeof(ComputerFeature)))
            {
                System.Reflection.PropertyInfo display = typeof(RuntimeSettings).GetProperty("Display" + feature);
                if (display != null && display.PropertyType == typeof(bool) && (bool)display.GetValue(null)
                    && (feature != nameof(ComputerFeature.Printers) || hasPrinters))
                {
                    features.Add(feature);
                }
            }

            return string.Join(",", features);
        }

        /// <summary>Windows' product name from the registry, else the distribution's name (os-release), else the runtime's description.</summary>
        private static string ReadOperatingSystemName()
        {
            using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion"))
            {
                if (key?.GetValue("ProductName") is string productName)
                {
                    return productName;
                }
            }

            string prettyName = ReadKeyValueFile("/etc/os-release", "PRETTY_NAME", '=');
            return prettyName != null ? prettyName.Trim('"') : Environment.OSVersion.VersionString;
        }

        private static string ReadProcessorName()
        {
            using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"HARDWARE\DESCRIPTION\System\CentralProcessor\0"))
            {
                if (key?.GetValue("ProcessorNameString") is string name)
                {
                    return name.Trim();
                }
            }

            return ReadKeyValueFile("/proc/cpuinfo", "model name", ':');
        }

        /// <summary>The value of the first "key SEPARATOR value" line of a text file; null without the file or key.</summary>
        private static string ReadKeyValueFile(string path, string key, char separator)
        {
            if (!File.Exists(path))
            {
                return null;
            }

            foreach (string line in File.ReadLines(path))
            {
                int index = line.IndexOf(separator);
                if (index > 0 && line.Substring(0, index).Trim() == key)
                {
                    return line.Substring(index + 1).Trim();
                }
            }

            return null;
        }

        #endregion

        #region Users

        /// <summary>The users logged on, one per session.</summary>
        public static LoggedInUsers GetLoggedInUsers()
        {
            return new LoggedInUsers { Users = TerminalSessions.GetLoggedInUsers() };
        }

        /// <summary>How many users are logged on; -1 when that cannot be told.</summary>
        public static int GetLoggedInUsersCount()
        {
            try
            {
                return TerminalSessions.GetLoggedInUsers().Count;
            }
            catch (Exception)
            {
                return -1;
            }
        }

        public static void SendMessageToLoggedInUser(int sessionId, string message)
        {
            TerminalSessions.SendMessage(sessionId, GlobalBrandConfig.Instance.ProductName, message);
        }

        public static void SendMessageToAllLoggedInUsers(string message)
        {
            foreach (int sessionId in TerminalSessions.GetLoggedInUsers().Select(u => int.Parse(u.SessionId)).Distinct())
            {
                SendMessageToLoggedInUser(sessionId, message);
            }
        }

        /// <summary>Ends the session helpers of all sessions.</summary>
        public static void KillUserTaskProcesses()
        {
            foreach (Process process in Process.GetProcessesByName(SessionHelperName))
            {
                using (process)
                {
                    process.Kill();
                }
            }
        }

        #endregion

        #region Network

        /// <summary>The interfaces as the last statistics collection sampled them.</summary>
        public static NetworkStatuses GetNetworkStatuses()
        {
            return new NetworkStatuses { Interfaces = ComputerDetails.GetNetworkStatusesOverall() };
        }

        /// <summary>The MAC, IPv4 and IPv6 addresses of every interface that is up, loopback left out.</summary>
        public static NetworkInterfaceAddress[] GetNetworkInterfaces()
        {
            return NetworkInterface.GetAllNetworkInterfaces()
                .Where(adapter => adapter.OperationalStatus == OperationalStatus.Up && adapter.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .Select(adapter =>
                {
                    UnicastIPAddressInformation[] addresses = adapter.GetIPProperties().UnicastAddresses.ToArray();
                    return new NetworkInterfaceAddress
                    {
                        MacAddress = string.Join("-", adapter.GetPhysicalAddress().GetAddressBytes().Select(b => b.ToString("X2"))),
                        IpV4Addresses = addresses.Where(a => a.Address.AddressFamily == AddressFamily.InterNetwork).Select(a => a.Address.ToString()).ToArray(),
                        IpV6Addresses = addresses.Where(a => a.Address.AddressFamily == AddressFamily.InterNetworkV6).Select(a => a.Address.ToString()).ToArray()
                    };
                })
                .ToArray();
        }

        private static IEnumerable<string> GetLocalIPv4Addresses()
        {
            return GetNetworkInterfaces().SelectMany(adapter => adapter.IpV4Addresses);
        }

        #endregion

        #region Services

        /// <summary>Every Windows service with its state and start mode.</summary>
        public static InstalledServices GetServices()
        {
            ServiceController[] controllers = ServiceController.GetServices();
            try
            {
                return new InstalledServices { Services = controllers.Select(ToInstalledService).ToList() };
            }
            finally
            {
                foreach (ServiceController controller in controllers)
                {
                    controller.Dispose();
                }
            }
        }

        /// <summary>
        /// The services the monitoring profiles watch (notifyingOnly: only profiles that send
        /// stopped service alerts): those they name and, where a profile asks, every automatically
        /// started one, less those they leave out. includeNotInstalled adds the named services that
        /// are not installed, as stopped.
        /// </summary>
        public static InstalledServices GetMonitoredServices(bool notifyingOnly, bool includeNotInstalled)
        {
            MonitoredServicesConfiguration[] configurations = RuntimeSettings.GetMonitoredServicesConfigurations(notifyingOnly);
            HashSet<string> named = new HashSet<string>(configurations.SelectMany(c => c.Services).Where(s => s.NotStartedAction != ServiceEventAction.Ignore).Select(s => s.Name), StringComparer.OrdinalIgnoreCase);
            HashSet<string> ignored = new HashSet<string>(configurations.SelectMany(c => c.Services).Where(s => s.NotStartedAction == ServiceEventAction.Ignore).Select(s => s.Name), StringComparer.OrdinalIgnoreCase);
            bool automatic = configurations.Any(c => c.IncludeAutomaticallyStarted);

            List<InstalledService> installed = GetServices().Services;
            List<InstalledService> monitored = installed
                .Where(s => !ignored.Contains(s.Name) && (named.Contains(s.Name) || (automatic && s.IsAutomaticallyStarted())))
                .ToList();
            if (includeNotInstalled)
            {
                monitored.AddRange(named.Where(name => !installed.Any(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase)))
                    .Select(name => new InstalledService { Name = name, DisplayName = name, Status = ServiceControllerStatus.Stopped }));
            }

            return new InstalledServices { Services = monitored };
        }

        private static InstalledService ToInstalledService(ServiceController controller)
        {
            return new InstalledService
            {
                Name = controller.ServiceName,
                DisplayName = controller.DisplayName,
                Status = controller.Status,
                StartMode = controller.StartType.ToString()
            };
        }

        #endregion

        #region Scheduled tasks

        /// <summary>The scheduled tasks the settings watch (ScheduledTasks names their paths or names).</summary>
        public static Tasks GetTasks()
        {
            HashSet<string> watched = new HashSet<string>(RuntimeSettings.ScheduledTasks, StringComparer.OrdinalIgnoreCase);
            return new Tasks { ExistingTasks = new ScheduledTaskController().GetTasks().Where(t => watched.Contains(t.Path) || watched.Contains(t.Name)).ToList() };
        }

        #endregion

        #region Processes

        /// <summary>
        /// The running processes with their private memory in KB; includeDetails adds the program's
        /// path, the owner and the processor share since the last reading (or snapshot), and takes a
        /// new one.
        /// </summary>
        public static RunningProcesses GetProcesses(bool includeDetails)
        {
            List<RunningProcess> processes = new List<RunningProcess>();
            lock (ProcessLock)
            {
                double elapsedMilliseconds = (DateTime.UtcNow - processSampleTime).TotalMilliseconds * Environment.ProcessorCount;
                foreach (Process process in Process.GetProcesses())
                {
                    using (process)
                    {
                        RunningProcess running = ReadProcess(process, includeDetails, elapsedMilliseconds);
                        if (running != null)
                        {
                            processes.Add(running);
                        }
                    }
                }

                if (includeDetails)
                {
                    SampleProcessTimes();
                }
            }

            return new RunningProcesses { Processes = processes };
        }

        /// <summary>Keeps each process's processor time, from which the next reading's share is taken.</summary>
        public static void TakeProcessesUsageSnapshot()
        {
            lock (ProcessLock)
            {
                SampleProcessTimes();
            }
        }

        private static void SampleProcessTimes()
        {
            Dictionary<int, TimeSpan> times = new Dictionary<int, TimeSpan>();
            foreach (Process process in Process.GetProcesses())
            {
                using (process)
                {
                    try
                    {
                        times[process.Id] = process.TotalProcessorTime;
                    }
                    catch (Exception)
                    {
                        // Exited, or not ours to read.
                    }
                }
            }

            processTimes = times;
            processSampleTime = DateTime.UtcNow;
        }

        /// <summary>One process; null when it ended while being read.</summary>
        private static RunningProcess ReadProcess(Process process, bool includeDetails, double elapsedMilliseconds)
        {
            RunningProcess running;
            try
            {
                running = new RunningProcess
                {
                    Id = process.Id.ToString(),
                    Name = process.ProcessName,
                    PrivateMemorySize = (process.PrivateMemorySize64 / 1024) + " KB"
                };
            }
            catch (InvalidOperationException)
            {
                return null;
            }

            running.SessionId = TryRead(() => process.SessionId);
            if (includeDetails)
            {
                running.FilePath = TryRead(() => process.MainModule.FileName);
                running.FileName = running.FilePath != null ? Path.GetFileName(running.FilePath) : null;
                running.Username = ReadProcessOwner(process.Id);
                TimeSpan before;
                TimeSpan? now = TryRead<TimeSpan?>(() => process.TotalProcessorTime);
                if (now.HasValue && processTimes.TryGetValue(process.Id, out before) && elapsedMilliseconds > 0)
                {
                    // In hundredths of a percent, as the process conditions read it.
                    running.CPUPercentage = (int)Math.Round(Math.Min(10000, 10000 * (now.Value - before).TotalMilliseconds / elapsedMilliseconds));
                }
            }

            return running;
        }

        /// <summary>The owner's name from the process's real user id (/proc and /etc/passwd); null where there is no /proc.</summary>
        private static string ReadProcessOwner(int processId)
        {
            string uid = ReadKeyValueFile("/proc/" + processId + "/status", "Uid", ':');
            if (uid == null || !File.Exists("/etc/passwd"))
            {
                return null;
            }

            string realUid = uid.Split(new[] { '\t', ' ' }, StringSplitOptions.RemoveEmptyEntries)[0];
            return File.ReadLines("/etc/passwd").Select(line => line.Split(':')).Where(fields => fields.Length > 2 && fields[2] == realUid).Select(fields => fields[0]).FirstOrDefault();
        }

        private static T TryRead<T>(Func<T> read)
        {
            try
            {
                return read();
            }
            catch (Exception)
            {
                return default(T);
            }
        }

        #endregion

        #region Assets

        /// <summary>
        /// The computer's assets by category: the system, its processor and memory, each fixed
        /// drive and each network adapter that is up.
        /// </summary>
        public static Assets GetComputerAssets()
        {
            List<AssetItem> items = new List<AssetItem>();
            void Add(string category, string name, string value)
            {
                if (!string.IsNullOrWhiteSpace(value))
                {
                    items.Add(new AssetItem { Category = category, Name = name, Value = value.Trim() });
                }
            }

            Add("System", "Computer Name", Environment.MachineName);
            Add("System", "Operating System", GetOSName());
            Add("System", "Version", Environment.OSVersion.VersionString);
            Add("System", "Manufacturer", ReadSystemValue("SystemManufacturer", "sys_vendor"));
            Add("System", "Model", ReadSystemValue("SystemProductName", "product_name"));
            Add("System", "BIOS Version", ReadSystemValue("BIOSVersion", "bios_version"));
            Add("Processor", "Name", ReadProcessorName());
            Add("Processor", "Logical Processors", Environment.ProcessorCount.ToString());
            Add("Memory", "Total", ComputerDetails.GetTotalMemory() is ulong memory ? FormatSize((long)memory) : null);
            foreach (HardDrive drive in GetFixedDrives())
            {
                Add("Hard Drive", drive.Name, drive.TotalSize);
            }

            foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces().Where(a => a.OperationalStatus == OperationalStatus.Up && a.NetworkInterfaceType != NetworkInterfaceType.Loopback))
            {
                Add("Network Adapter", adapter.Name, string.Join(", ", adapter.GetIPProperties().UnicastAddresses.Select(a => a.Address.ToString())));
            }

            return new Assets { Items = items };
        }

        /// <summary>A value of Windows' BIOS registry key, else of Linux's DMI table (/sys/class/dmi/id).</summary>
        private static string ReadSystemValue(string registryName, string dmiName)
        {
            using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"HARDWARE\DESCRIPTION\System\BIOS"))
            {
                if (registryName != null && key?.GetValue(registryName) is string value)
                {
                    return value;
                }
            }

            string path = Path.Combine("/sys/class/dmi/id", dmiName);
            return TryRead(() => File.Exists(path) ? File.ReadAllText(path) : null);
        }

        #endregion

        #region System fields

        /// <summary>The computer's system fields: maker, model, serial number, system, processor, memory, domain and agent version.</summary>
        public static SystemFieldsResponse GetSystemFields()
        {
            List<SystemField> fields = new List<SystemField>();
            void Add(SystemFieldType type, string value)
            {
                if (!string.IsNullOrWhiteSpace(value))
                {
                    fields.Add(new SystemField { Type = type, Value = value.Trim() });
                }
            }

            Add(SystemFieldType.Manufacturer, ReadSystemValue("SystemManufacturer", "sys_vendor"));
            Add(SystemFieldType.Model, ReadSystemValue("SystemProductName", "product_name"));
            Add(SystemFieldType.SerialNumber, ReadSerialNumber());
            Add(SystemFieldType.OperatingSystem, GetOSName());
            Add(SystemFieldType.Processor, ReadProcessorName());
            Add(SystemFieldType.TotalMemory, ComputerDetails.GetTotalMemory() is ulong memory ? FormatSize((long)memory) : null);
            Add(SystemFieldType.Domain, TryRead(() => System.Net.NetworkInformation.IPGlobalProperties.GetIPGlobalProperties().DomainName));
            Add(SystemFieldType.AgentVersion, ReleaseVersion.CurrentVersionText);
            return new SystemFieldsResponse { Fields = fields };
        }

        /// <summary>The BIOS serial number: WMI's Win32_BIOS on Windows, the DMI table elsewhere (readable by root).</summary>
        private static string ReadSerialNumber()
        {
            string serial = TryRead(() =>
            {
                using (var searcher = new System.Management.ManagementObjectSearcher("SELECT SerialNumber FROM Win32_BIOS"))
                {
                    return searcher.Get().Cast<System.Management.ManagementObject>().Select(o => o["SerialNumber"] as string).FirstOrDefault();
                }
            });
            return serial ?? ReadSystemValue(null, "product_serial");
        }

        #endregion

        #region Performance counters

        public static RalleZa.Types.PerformanceCounters.PerformanceCounterCategories GetPerformanceCounterCategories()
        {
            return new RalleZa.Types.PerformanceCounters.PerformanceCounterCategories
            {
                Categories = PerformanceCounterCategory.GetCategories().Select(c => c.CategoryName).OrderBy(name => name, StringComparer.OrdinalIgnoreCase).ToList()
            };
        }

        public static RalleZa.Types.PerformanceCounters.PerformanceCounterInstances GetPerformanceCounterInstances(string category)
        {
            return new RalleZa.Types.PerformanceCounters.PerformanceCounterInstances
            {
                Instances = new PerformanceCounterCategory(category).GetInstanceNames().OrderBy(name => name, StringComparer.OrdinalIgnoreCase).ToList()
            };
        }

        /// <summary>The counters of the category's instance; of the category itself when the instance is empty.</summary>
        public static RalleZa.Types.PerformanceCounters.PerformanceCounters GetPerformanceCounters(string category, string instance)
        {
            PerformanceCounterCategory counterCategory = new PerformanceCounterCategory(category);
            PerformanceCounter[] counters = string.IsNullOrEmpty(instance) ? counterCategory.GetCounters() : counterCategory.GetCounters(instance);
            try
            {
                return new RalleZa.Types.PerformanceCounters.PerformanceCounters { Counters = counters.Select(c => c.CounterName).ToList() };
            }
            finally
            {
                foreach (PerformanceCounter counter in counters)
                {
                    counter.Dispose();
                }
            }
        }

        #endregion

        #region Supported features

        /// <summary>The network monitoring probe (ICMP listeners, device scans) runs on Windows 7 / Server 2008 R2 (NT 6.1) or later.</summary>
        public static bool IsNetworkMonitoringProbeSupported()
        {
            return IsWindows61OrLater();
        }

        /// <summary>Third-party patching runs on Windows 7 / Server 2008 R2 (NT 6.1) or later.</summary>
        public static bool IsThirdPartyPatchSupported()
        {
            return IsWindows61OrLater();
        }

        private static bool IsWindows61OrLater()
        {
            OperatingSystem os = Environment.OSVersion;
            return os.Platform == PlatformID.Win32NT && os.Version >= new Version(6, 1);
        }

        #endregion

        #region Drives

        /// <summary>The drive the system is on (Windows' system drive, "/" elsewhere), as the drive list gives it.</summary>
        public static HardDrive GetSystemHardDrive()
        {
            string letter = GetSystemDriveLetter();
            return GetFixedDrives().FirstOrDefault(d => string.Equals(d.Id, letter, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>The fixed drives that are ready, as GetHardDrives lists them (without its settings).</summary>
        private static IEnumerable<HardDrive> GetFixedDrives()
        {
            return DriveInfo.GetDrives().Where(d => d.DriveType == DriveType.Fixed && d.IsReady).Select(ToHardDrive).ToList();
        }

        public static string GetSystemDriveLetter()
        {
            // Mono has no system folder: the root of the file system is the system's drive.
            string systemFolder = Environment.GetFolderPath(Environment.SpecialFolder.System);
            return Path.GetPathRoot(systemFolder.Length > 0 ? systemFolder : Path.DirectorySeparatorChar.ToString());
        }

        #endregion
    }
}

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    /// <summary>
    /// Live figures of this computer. CollectData samples CPU, memory and network traffic; the
    /// *Overall values and GetNetworkStatusesOverall give the figures of the last sample. The
    /// instance is what the agent sends as the computer details. On Linux the figures come from
    /// /proc and /sys, on Windows from the performance counters and the memory status call.
    /// </summary>
    [DataContract]
    public class ComputerDetails
    {
        private static readonly object Sync = new object();
        private static readonly bool IsLinux = File.Exists("/proc/stat");
        private static readonly Dictionary<string, long[]> LastNetworkBytes = new Dictionary<string, long[]>();
        private static List<NetworkStatus> networkStatuses = new List<NetworkStatus>();
        private static long[] lastCpuTimes;
        private static DateTime lastNetworkSample;
        private static PerformanceCounter cpuCounter;

        [DataMember]
        public string CPUUsage { get; set; }

        [DataMember]
        public string FreeMemory { get; set; }

        [DataMember]
        public int LastPingRoundtripTime { get; set; }

        [DataMember]
        public string PingAddress { get; set; }

        [DataMember]
        public string TotalMemory { get; set; }

        [DataMember]
        public string UpTime { get; set; }

        /// <summary>CPU use of all processors in percent, from the last CollectData.</summary>
        public static int CPUUsageOverall { get; private set; }

        /// <summary>Free physical memory in bytes, from the last CollectData.</summary>
        public static ulong FreeMemoryOverall { get; private set; }

        /// <summary>Physical memory in bytes, from the last CollectData.</summary>
        public static ulong TotalMemoryOverall { get; private set; }

        /// <summary>Used physical memory in percent, from the last CollectData.</summary>
        public static int UsedMemoryPercentageOverall { get; private set; }

        public static void CollectData()
        {
            CollectData(null, true);
        }

        /// <summary>
        /// Takes a new sample. Network traffic is sampled for the named adapters (id or name), or
        /// for all adapters when syncAllNetworkInterfaces is set or no names are given.
        /// </summary>
        public static void CollectData(IEnumerable<string> networkInterfaces, bool? syncAllNetworkInterfaces)
        {
            lock (Sync)
            {
                CPUUsageOverall = SampleCpuUsage();
                ulong total, free;
                if (ReadMemory(out total, out free))
                {
                    TotalMemoryOverall = total;
                    FreeMemoryOverall = free;
                    UsedMemoryPercentageOverall = total == 0 ? 0 : (int)(100 - (100 * free / total));
                }
                HashSet<string> wanted = syncAllNetworkInterfaces == true || networkInterfaces == null
                    ? null
                    : new HashSet<string>(networkInterfaces, StringComparer.OrdinalIgnoreCase);
                networkStatuses = SampleNetwork(wanted);
            }
        }

        /// <summary>
        /// The adapters of the last sample with their traffic per second.
        /// </summary>
        public static List<NetworkStatus> GetNetworkStatusesOverall()
        {
            lock (Sync)
            {
                return new List<NetworkStatus>(networkStatuses);
            }
        }

        /// <summary>
        /// Physical memory in bytes, or null when it cannot be read.
        /// </summary>
        public static ulong? GetTotalMemory()
        {
            ulong total, free;
            return ReadMemory(out total, out free) ? total : (ulong?)null;
        }

        /// <summary>
        /// When the computer started, or null where the system does not say (the caller then
        /// asks the uptime counter).
        /// </summary>
        public static DateTime? GetBootTime()
        {
            try
            {
                if (File.Exists("/proc/uptime"))
                {
                    string seconds = File.ReadAllText("/proc/uptime").Split(' ')[0];
                    return DateTime.Now - TimeSpan.FromSeconds(double.Parse(seconds, CultureInfo.InvariantCulture));
                }
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// The ready fixed and removable drives with their sizes; with driveIds only those drives.
        /// </summary>
        public static List<HardDrive> GetHardDrives(ICollection<string> driveIds = null)
        {
            List<HardDrive> drives = new List<HardDrive>();
            foreach (DriveInfo drive in DriveInfo.GetDrives())
            {
                try
                {
                    if (!drive.IsReady || (drive.DriveType != DriveType.Fixed && drive.DriveType != DriveType.Removable))
                    {
                        continue;
                    }
                    if (driveIds != null && !driveIds.Contains(drive.Name))
                    {
                        continue;
                    }
                    ulong totalBytes = (ulong)drive.TotalSize;
                    ulong freeBytes = (ulong)drive.AvailableFreeSpace;
                    drives.Add(new HardDrive
                    {
                        Id = drive.Name,
                        Name = string.IsNullOrEmpty(drive.VolumeLabel) ? drive.Name : drive.VolumeLabel,
                        Path = drive.RootDirectory.FullName,
                        TotalSizeBytes = totalBytes,
                        FreeSizeMB = (int)(freeBytes / (1024 * 1024)),
                        FreePercentage = totalBytes == 0 ? 0 : (int)(100 * freeBytes / totalBytes),
                        FreeSize = FormatSize(freeBytes),
                        TotalSize = FormatSize(totalBytes)
                    });
                }
                catch (IOException)
                {
                }
                catch (UnauthorizedAccessException)
                {
                }
            }
            return drives;
        }

        /// <summary>
        /// The physical disks. The failure flag is the kernel's or the firmware's own verdict where
        /// the system reports one; withoutFailureCheck skips that read.
        /// </summary>
        public static List<HardDisk> GetHardDisks(bool withoutFailureCheck)
        {
            List<HardDisk> disks = new List<HardDisk>();
            if (!Directory.Exists("/sys/block"))
            {
                return disks;
            }
            foreach (string path in Directory.GetDirectories("/sys/block"))
            {
                string id = System.IO.Path.GetFileName(path);
                if (id.StartsWith("loop", StringComparison.Ordinal) || id.StartsWith("ram", StringComparison.Ordinal))
                {
                    continue;
                }
                string model = ReadFirstLine(System.IO.Path.Combine(path, "device", "model"));
                HardDisk disk = new HardDisk { Id = id, Name = string.IsNullOrEmpty(model) ? id : model };
                if (!withoutFailureCheck)
                {
                    string state = ReadFirstLine(System.IO.Path.Combine(path, "device", "state"));
                    disk.SMARTFailure = state != null && state != "running" && state != "live";
                }
                disks.Add(disk);
            }
            return disks;
        }

        /// <summary>
        /// The classic event logs of this computer (identifier = log name).
        /// </summary>
        public static List<EventLogSource> GetEventLogSources(bool includeAdditional)
        {
            List<EventLogSource> sources = new List<EventLogSource>();
            try
            {
                foreach (EventLog log in EventLog.GetEventLogs())
                {
                    using (log)
                    {
                        sources.Add(new EventLogSource { Identifier = log.Log, Name = log.LogDisplayName ?? log.Log });
                    }
                }
            }
            catch (Exception)
            {
            }
            if (includeAdditional)
            {
                sources.AddRange(GetEventLogAdditionalSources().Where(a => !sources.Any(s => s.Identifier == a.Identifier)));
            }
            return sources;
        }

        /// <summary>
        /// The application and service logs beyond the classic ones, from the registry's list of
        /// event log channels; none where the system keeps no such list.
        /// </summary>
        public static List<EventLogSource> GetEventLogAdditionalSources()
        {
            List<EventLogSource> sources = new List<EventLogSource>();
            try
            {
                using (Microsoft.Win32.RegistryKey channels = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\WINEVT\Channels"))
                {
                    if (channels != null)
                    {
                        foreach (string name in channels.GetSubKeyNames())
                        {
                            sources.Add(new EventLogSource { Identifier = name, Name = name });
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            return sources;
        }

        private static int SampleCpuUsage()
        {
            try
            {
                if (IsLinux)
                {
                    long[] times = File.ReadAllLines("/proc/stat")[0]
                        .Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)
                        .Skip(1).Select(v => long.Parse(v, CultureInfo.InvariantCulture)).ToArray();
                    long[] last = lastCpuTimes;
                    lastCpuTimes = times;
                    if (last == null)
                    {
                        return 0;
                    }
                    long total = times.Sum() - last.Sum();
                    long idle = (times[3] + (times.Length > 4 ? times[4] : 0)) - (last[3] + (last.Length > 4 ? last[4] : 0));
                    return total <= 0 ? 0 : (int)Math.Round(100.0 * (total - idle) / total);
                }
                if (cpuCounter == null)
                {
                    cpuCounter = new PerformanceCounter("Processor", "% Processor Time", "_Total");
                }
                return (int)Math.Round(cpuCounter.NextValue());
            }
            catch (Exception)
            {
                return 0;
            }
        }

        private static bool ReadMemory(out ulong total, out ulong free)
        {
            total = 0;
            free = 0;
            try
            {
                if (File.Exists("/proc/meminfo"))
                {
                    foreach (string line in File.ReadAllLines("/proc/meminfo"))
                    {
                        string[] parts = line.Split(new[] { ' ', ':' }, StringSplitOptions.RemoveEmptyEntries);
                        if (parts.Length < 2)
                        {
                            continue;
                        }
                        if (parts[0] == "MemTotal")
                        {
                            total = ulong.Parse(parts[1], CultureInfo.InvariantCulture) * 1024;
                        }
                        else if (parts[0] == "MemAvailable")
                        {
                            free = ulong.Parse(parts[1], CultureInfo.InvariantCulture) * 1024;
                        }
                    }
                    return total > 0;
                }
                MemoryStatusEx status = new MemoryStatusEx { Length = (uint)Marshal.SizeOf(typeof(MemoryStatusEx)) };
                if (GlobalMemoryStatusEx(ref status))
                {
                    total = status.TotalPhys;
                    free = status.AvailPhys;
                    return true;
                }
            }
            catch (Exception)
            {
            }
            return false;
        }

        private static List<NetworkStatus> SampleNetwork(HashSet<string> wanted)
        {
            List<NetworkStatus> result = new List<NetworkStatus>();
            DateTime now = DateTime.UtcNow;
            double seconds = lastNetworkSample == default(DateTime) ? 0 : (now - lastNetworkSample).TotalSeconds;
            lastNetworkSample = now;
            try
            {
                foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
                {
                    if (adapter.NetworkInterfaceType == NetworkInterfaceType.Loopback
                        || (wanted != null && !wanted.Contains(adapter.Id) && !wanted.Contains(adapter.Name)))
                    {
                        continue;
                    }
                    IPv4InterfaceStatistics statistics = adapter.GetIPv4Statistics();
                    long[] bytes = { statistics.BytesReceived, statistics.BytesSent };
                    long[] last;
                    double download = 0, upload = 0;
                    if (LastNetworkBytes.TryGetValue(adapter.Id, out last) && seconds > 0)
                    {
                        download = Math.Max(0, bytes[0] - last[0]) / seconds;
                        upload = Math.Max(0, bytes[1] - last[1]) / seconds;
                    }
                    LastNetworkBytes[adapter.Id] = bytes;
                    result.Add(new NetworkStatus
                    {
                        Id = adapter.Id,
                        Name = adapter.Name,
                        IPAddresses = string.Join(", ", adapter.GetIPProperties().UnicastAddresses
                            .Where(a => a.Address.AddressFamily == AddressFamily.InterNetwork || a.Address.AddressFamily == AddressFamily.InterNetworkV6)
                            .Select(a => a.Address.ToString())),
                        DownloadPerSecondValue = download,
                        UploadPerSecondValue = upload,
                        DownloadPerSecond = FormatSize((ulong)download) + "/s",
                        UploadPerSecond = FormatSize((ulong)upload) + "/s"
                    });
                }
            }
            catch (NetworkInformationException)
            {
            }
            return result;
        }

        private static string FormatSize(ulong bytes)
        {
            string[] units = { "B", "KB", "MB", "GB", "TB" };
            double value = bytes;
            int unit = 0;
            while (value >= 1024 && unit < units.Length - 1)
            {
                value /= 1024;
                unit++;
            }
            return value.ToString(unit == 0 ? "0" : "0.##", CultureInfo.InvariantCulture) + " " + units[unit];
        }

        private static string ReadFirstLine(string path)
        {
            try
            {
                return File.Exists(path) ? File.ReadAllText(path).Trim() : null;
            }
            catch (IOException)
            {
                return null;
            }
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct MemoryStatusEx
        {
            public uint Length;
            public uint MemoryLoad;
            public ulong TotalPhys;
            public ulong AvailPhys;
            public ulong TotalPageFile;
            public ulong AvailPageFile;
            public ulong TotalVirtual;
            public ulong AvailVirtual;
            public ulong AvailExtendedVirtual;
        }

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool GlobalMemoryStatusEx(ref MemoryStatusEx buffer);
    }
}

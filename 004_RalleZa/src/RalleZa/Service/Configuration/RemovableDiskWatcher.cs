using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;

namespace RalleZa.Service.Configuration
{
    /// <summary>
    /// Tells of removable disks that appear and go: it looks at the computer's drives every few
    /// seconds and compares them with the drives it saw before.
    /// </summary>
    public sealed class RemovableDiskWatcher
    {
        private static readonly TimeSpan Interval = TimeSpan.FromSeconds(5);

        private readonly object sync = new object();
        private Dictionary<string, RemovableDevice> known = new Dictionary<string, RemovableDevice>();
        private Timer timer;

        /// <summary>True for a disk that appeared, false for one that went.</summary>
        public event Action<bool, RemovableDevice> OnDeviceChange;

        /// <summary>The disks there at the start count as known; only later changes are told.</summary>
        public void Start()
        {
            lock (sync)
            {
                if (timer != null)
                {
                    return;
                }
                known = GetRemovableDevices();
                timer = new Timer(_ => Poll(), null, Interval, Interval);
            }
        }

        public void ShutDown()
        {
            lock (sync)
            {
                timer?.Dispose();
                timer = null;
            }
        }

        private void Poll()
        {
            Dictionary<string, RemovableDevice> current = GetRemovableDevices();
            List<RemovableDevice> inserted, removed;
            lock (sync)
            {
                if (timer == null)
                {
                    return;
                }
                inserted = current.Where(d => !known.ContainsKey(d.Key)).Select(d => d.Value).ToList();
                removed = known.Where(d => !current.ContainsKey(d.Key)).Select(d => d.Value).ToList();
                known = current;
            }
            inserted.ForEach(device => OnDeviceChange?.Invoke(true, device));
            removed.ForEach(device => OnDeviceChange?.Invoke(false, device));
        }

        private static Dictionary<string, RemovableDevice> GetRemovableDevices()
        {
            var devices = new Dictionary<string, RemovableDevice>();
            foreach (DriveInfo drive in DriveInfo.GetDrives().Where(d => d.DriveType == DriveType.Removable && d.IsReady))
            {
                devices[drive.Name] = new RemovableDevice { Caption = drive.Name, VolumeName = drive.VolumeLabel, Serial = drive.Name + ":" + drive.TotalSize };
            }
            return devices;
        }

        /// <summary>A removable disk: its drive, its volume's label and what tells it from other disks.</summary>
        public sealed class RemovableDevice
        {
            public string Caption { get; set; }

            public string VolumeName { get; set; }

            public string Serial { get; set; }
        }
    }
}

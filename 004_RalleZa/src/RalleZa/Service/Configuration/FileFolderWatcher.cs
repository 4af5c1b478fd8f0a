using System;
using System.Collections.Generic;
using System.IO;
using RalleZa.Types;

namespace RalleZa.Service.Configuration
{
    /// <summary>
    /// Watches the files and folders of the file watches (a folder's own entries, or one file) and
    /// raises the change each watch asks for: attributes, write or access time, size, name,
    /// creation, deletion. Changes are told apart by comparing the entry with what was seen
    /// before. Mono's watcher reports no access control changes, so OnFileSecurityChanged is
    /// raised by no watch here.
    /// </summary>
    public sealed class FileFolderWatcher : IDisposable
    {
        private readonly object sync = new object();
        private readonly List<FileSystemWatcher> watchers = new List<FileSystemWatcher>();
        private readonly Dictionary<string, FileSnapshot> seen = new Dictionary<string, FileSnapshot>(StringComparer.Ordinal);

        public event Action<FileWatch> OnFileAttributesChanged;
        public event Action<FileWatch> OnFileWriteDateChanged;
        public event Action<FileWatch> OnFileAccessDateChanged;
        public event Action<FileWatch> OnFileSecurityChanged;
        public event Action<FileWatch> OnFileSizeChanged;
        /// <summary>The watch, the old and new paths, the old and new names.</summary>
        public event Action<FileWatch, string, string, string, string> OnFileNameChanged;
        public event Action<FileWatch> OnFileCreated;
        public event Action<FileWatch> OnFileDeleted;

        /// <summary>Watches these in place of the ones before; null or empty stops watching.</summary>
        public void UpdateWatchers(List<FileWatch> watches)
        {
            lock (sync)
            {
                StopAll();
                foreach (FileWatch watch in watches ?? new List<FileWatch>())
                {
                    Start(watch);
                }
            }
        }

        public void Dispose()
        {
            lock (sync)
            {
                StopAll();
            }
        }

        private void Start(FileWatch watch)
        {
            if (string.IsNullOrWhiteSpace(watch.Path))
            {
                return;
            }
            bool isFolder = Directory.Exists(watch.Path);
            string folder = isFolder ? watch.Path : Path.GetDirectoryName(watch.Path);
            if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder))
            {
                return;
            }
            var watcher = new FileSystemWatcher(folder, isFolder ? "*" : Path.GetFileName(watch.Path))
            {
                NotifyFilter = NotifyFilters.FileName | NotifyFilters.DirectoryName | NotifyFilters.Attributes | NotifyFilters.Size
                    | NotifyFilters.LastWrite | NotifyFilters.LastAccess | NotifyFilters.CreationTime | NotifyFilters.Security
            };
            foreach (string path in isFolder ? Directory.GetFileSystemEntries(folder) : new[] { watch.Path })
            {
                seen[path] = FileSnapshot.Of(path);
            }
            watcher.Changed += (sender, e) => OnChanged(watch, e.FullPath);
            watcher.Created += (sender, e) =>
            {
                Remember(e.FullPath);
                if (watch.Created)
                {
                    OnFileCreated?.Invoke(watch);
                }
            };
            watcher.Deleted += (sender, e) =>
            {
                Forget(e.FullPath);
                if (watch.Deleted)
                {
                    OnFileDeleted?.Invoke(watch);
                }
            };
            watcher.Renamed += (sender, e) =>
            {
                Forget(e.OldFullPath);
                Remember(e.FullPath);
                if (watch.NameChanged)
                {
                    OnFileNameChanged?.Invoke(watch, e.OldFullPath, e.FullPath, e.OldName, e.Name);
                }
            };
            watcher.EnableRaisingEvents = true;
            watchers.Add(watcher);
        }

        private void OnChanged(FileWatch watch, string path)
        {
            FileSnapshot before, after = FileSnapshot.Of(path);
            lock (sync)
            {
                seen.TryGetValue(path, out before);
                seen[path] = after;
            }
            if (before == null || after == null)
            {
                return;
            }
            if (watch.AttributesChanged && before.Attributes != after.Attributes)
            {
                OnFileAttributesChanged?.Invoke(watch);
            }
            if (watch.WriteDateChanged && before.LastWrite != after.LastWrite)
            {
                OnFileWriteDateChanged?.Invoke(watch);
            }
            if (watch.AccessDateChanged && before.LastAccess != after.LastAccess)
            {
                OnFileAccessDateChanged?.Invoke(watch);
            }
            if (watch.SizeChanged && before.Length != after.Length)
            {
                OnFileSizeChanged?.Invoke(watch);
            }
        }

        private void Remember(string path)
        {
            lock (sync)
            {
                seen[path] = FileSnapshot.Of(path);
            }
        }

        private void Forget(string path)
        {
            lock (sync)
            {
                seen.Remove(path);
            }
        }

        private void StopAll()
        {
            foreach (FileSystemWatcher watcher in watchers)
            {
                watcher.EnableRaisingEvents = false;
                watcher.Dispose();
            }
            watchers.Clear();
            seen.Clear();
        }

        private sealed class FileSnapshot
        {
            public FileAttributes Attributes;
            public DateTime LastWrite;
            public DateTime LastAccess;
            public long Length;

            /// <summary>Null for an entry that is gone.</summary>
            public static FileSnapshot Of(string path)
            {
                var info = new FileInfo(path);
                if (info.Exists)
                {
                    return new FileSnapshot { Attributes = info.Attributes, LastWrite = info.LastWriteTimeUtc, LastAccess = info.LastAccessTimeUtc, Length = info.Length };
                }
                var folder = new DirectoryInfo(path);
                return folder.Exists
                    ? new FileSnapshot { Attributes = folder.Attributes, LastWrite = folder.LastWriteTimeUtc, LastAccess = folder.LastAccessTimeUtc }
                    : null;
            }
        }
    }
}

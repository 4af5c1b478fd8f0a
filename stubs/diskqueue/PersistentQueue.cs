// Stand-in for the DiskQueue library (a persistent queue of byte arrays kept in a folder), which
// no package source here serves. It is compiled into the agent (004) and holds only the members
// the agent's persistent notification queue calls: each item is one file in the queue's folder,
// named by its sequence number; a session's enqueues and dequeues take effect at Flush; one
// process holds a folder at a time, through the folder's lock file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;

namespace DiskQueue
{
    public interface IPersistentQueue : IDisposable
    {
        IPersistentQueueImpl Internals { get; }

        /// <summary>The items in the folder that no session has taken.</summary>
        int EstimatedCountOfItemsInQueue { get; }

        IPersistentQueueSession OpenSession();
    }

    public interface IPersistentQueueImpl
    {
        /// <summary>Set before a queue is thrown away; the items are plain files with no transaction log to trim.</summary>
        bool TrimTransactionLogOnDispose { get; set; }
    }

    public interface IPersistentQueueSession : IDisposable
    {
        void Enqueue(byte[] data);

        /// <summary>The oldest item not yet taken, or null when there is none.</summary>
        byte[] Dequeue();

        void Flush();
    }

    public sealed class PersistentQueue : IPersistentQueue, IPersistentQueueImpl
    {
        private const string ItemExtension = ".item";

        private readonly string folder;
        private readonly FileStream lockFile;
        private readonly object sync = new object();
        private readonly HashSet<string> taken = new HashSet<string>();

        private PersistentQueue(string folder, FileStream lockFile)
        {
            this.folder = folder;
            this.lockFile = lockFile;
        }

        public IPersistentQueueImpl Internals => this;

        public bool TrimTransactionLogOnDispose { get; set; }

        /// <summary>Opens the queue in the folder, waiting up to the timeout for another holder to let it go.</summary>
        public static IPersistentQueue WaitFor(string folder, TimeSpan timeout)
        {
            Directory.CreateDirectory(folder);
            DateTime end = DateTime.UtcNow + timeout;
            while (true)
            {
                try
                {
                    return new PersistentQueue(folder, new FileStream(Path.Combine(folder, "lock"), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None));
                }
                catch (IOException) when (DateTime.UtcNow < end)
                {
                    Thread.Sleep(100);
                }
            }
        }

        public int EstimatedCountOfItemsInQueue
        {
            get
            {
                lock (sync)
                {
                    return ItemFiles().Count(file => !taken.Contains(file));
                }
            }
        }

        public IPersistentQueueSession OpenSession() => new Session(this);

        public void Dispose()
        {
            lockFile.Dispose();
        }

        private IEnumerable<string> ItemFiles() => Directory.GetFiles(folder, "*" + ItemExtension).OrderBy(file => file, StringComparer.Ordinal);

        private sealed class Session : IPersistentQueueSession
        {
            private readonly PersistentQueue queue;
            private readonly List<byte[]> added = new List<byte[]>();
            private readonly List<string> removed = new List<string>();

            public Session(PersistentQueue queue)
            {
                this.queue = queue;
            }

            public void Enqueue(byte[] data) => added.Add(data);

            public byte[] Dequeue()
            {
                lock (queue.sync)
                {
                    string file = queue.ItemFiles().FirstOrDefault(f => !queue.taken.Contains(f));
                    if (file == null)
                    {
                        return null;
                    }
                    queue.taken.Add(file);
                    removed.Add(file);
                    return File.ReadAllBytes(file);
                }
            }

            public void Flush()
            {
                lock (queue.sync)
                {
                    foreach (string file in removed)
                    {
                        File.Delete(file);
                        queue.taken.Remove(file);
                    }
                    removed.Clear();
                    long next = queue.ItemFiles().Select(f => long.Parse(Path.GetFileNameWithoutExtension(f), CultureInfo.InvariantCulture)).DefaultIfEmpty(0).Max();
                    foreach (byte[] data in added)
                    {
                        next++;
                        File.WriteAllBytes(Path.Combine(queue.folder, next.ToString("D19", CultureInfo.InvariantCulture) + ItemExtension), data);
                    }
                    added.Clear();
                }
            }

            /// <summary>Items taken but not flushed go back to the queue.</summary>
            public void Dispose()
            {
                lock (queue.sync)
                {
                    foreach (string file in removed)
                    {
                        queue.taken.Remove(file);
                    }
                    removed.Clear();
                    added.Clear();
                }
            }
        }
    }
}

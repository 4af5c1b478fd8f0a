/*
 * Keeps a per-queue list of event requests in memory and mirrors it to an encrypted file under the
 * application's start path. The constructor restores the list from that file. EnqueueEvent appends
 * and rewrites the whole file, ClearEvents empties memory and deletes the file, and GetEvents
 * hands out copies; these three lock on the instance's file path string. ListStoredQueueNames
 * recovers queue names from file names in the shared folder. I/O and decryption failures are
 * logged rather than thrown.
 */
using ELLEDEX.Framework.Utils;
using RalleZa.Service.Configuration;
using RalleZa.Types.RD.Event;
using RemoteControl.Common.Serialization;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

public sealed class EncryptedEventStore : IEventReporter
{
    private static readonly string QueueFolder = Path.Combine(RuntimeSettings.StartPath, StringResolver.GetString(-3882959));

    private readonly string filePath;
    private readonly List<ReportEventRequest> events = new List<ReportEventRequest>();
    private readonly DefaultSerializer<List<ReportEventRequest>> serializer = new DefaultSerializer<List<ReportEventRequest>>();

    public EncryptedEventStore(string queueName)
    {
        // The extension appended here is the same resolved string that ListStoredQueueNames checks
        // for and strips.
        filePath = QueueFolder + StringResolver.GetString(-3882734) + queueName + StringResolver.GetString(-3882625);
        try
        {
            if (IOOperations.FileExists(filePath))
            {
                string encrypted = IOOperations.Read(filePath);
                string decrypted = Encryption.Decrypt(encrypted, StringResolver.GetString(-3882636));
                // On any read, decrypt or deserialize failure the field keeps its empty initial
                // list, so the store starts empty instead of failing.
                events = serializer.Deserialize(decrypted);
            }
        }
        catch (Exception ex)
        {
            Log(string.Format(StringResolver.GetString(-3882515), filePath, ex));
        }
    }

    public void EnqueueEvent(ReportEventRequest request)
    {
        lock (filePath)
        {
            // The event stays in memory even if the write below fails, so GetEvents still returns
            // it.
            events.Add(request);
            try
            {
                // The whole list is serialized and encrypted on every enqueue, so each write grows
                // with the number of queued events.
                string serialized = serializer.Serialize(events);
                string encrypted = Encryption.Encrypt(serialized, StringResolver.GetString(-3882636));
                IOOperations.Write(filePath, encrypted, false);
            }
            catch (Exception ex)
            {
                Log(string.Format(StringResolver.GetString(-3882961), filePath, ex));
            }
        }
    }

    public void ClearEvents()
    {
        lock (filePath)
        {
            // Memory is cleared before the delete, so a failed delete leaves a file that a later
            // constructor would load again.
            events.Clear();
            try
            {
                if (IOOperations.FileExists(filePath))
                {
                    IOOperations.Delete(filePath);
                }
            }
            catch (Exception ex)
            {
                Log(string.Format(StringResolver.GetString(-3882882), filePath, ex));
            }
        }
    }

    public IEnumerable<ReportEventRequest> GetEvents()
    {
        lock (filePath)
        {
            // The copy is taken under the lock, so callers can enumerate it while other threads
            // enqueue or clear.
            return events.ToList();
        }
    }

    public static IEnumerable<string> ListStoredQueueNames()
    {
        List<string> queueNames = new List<string>();
        try
        {
            if (IOOperations.FolderExist(QueueFolder))
            {
                DirectoryInfo folder = new DirectoryInfo(QueueFolder);
                if (folder.Exists)
                {
                    FileInfo[] files = folder.GetFiles(StringResolver.GetString(-3882916));
                    string extension = StringResolver.GetString(-3882625);
                    foreach (FileInfo file in files)
                    {
                        if (!string.IsNullOrWhiteSpace(file.Name) && file.Name.StartsWith(StringResolver.GetString(-3882819)) && file.Name.EndsWith(extension))
                        {
                            // Drops the first 19 characters and the extension, e.g. a 32-character
                            // name with a 3-character extension yields the 10 characters starting
                            // at index 19; whitespace-only results are skipped.
                            string queueName = file.Name.Substring(19, file.Name.Length - 19 - extension.Length);
                            if (!string.IsNullOrWhiteSpace(queueName))
                            {
                                queueNames.Add(queueName);
                            }
                        }
                    }
                }
            }
        }
        catch (Exception ex)
        {
            Log(string.Format(StringResolver.GetString(-3882853), ex));
        }
        // A failure partway through the scan returns the names collected so far.
        return queueNames;
    }

    private static void Log(string message)
    {
        RalleZa.Types.TraceLog.Trace(StringResolver.GetString(-3882791), message, false);
    }
}

// Stand-in for the ransomware protection helper (a Windows program with its own file-system driver)
// that the agent's RansomwareMonitor starts and talks to through PipeChannel. It speaks the same
// frames: each is a 38-byte header (size and type as big-endian 32-bit numbers, then a 30-byte
// token) and a protobuf payload. It serves the pipe PREFIX.TA, where the agent sends its
// configuration (type 1) and acknowledgements (type 2), and writes detection events (type 100)
// to the agent's pipe PREFIX.S with the token the agent's frames carry.
// Detection, done here by watching files instead of a driver: in the watched folders (or every
// local drive), three or more files appearing (created, or renamed to) with an extension that no
// file there had when the configuration came, within ten seconds, or a file whose name says it is
// a ransom note, make one detection event; ignored folders and extensions are left out. Processes
// are not identified.
// Usage: RansomwareProtectionHelper.exe PREFIX   (PREFIX: the agent's product name, the pipes' prefix)
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using Google.Protobuf;
using RalleZa.Service.Addons.RansomwareProtection.Types;

internal static class Program
{
    private const int DetectionEventType = 100;
    private const int HeaderSize = 38;
    private const int TokenSize = 30;
    private const int RenamesForDetection = 3;
    private static readonly TimeSpan Window = TimeSpan.FromSeconds(10);
    private static readonly string[] NoteWords = { "DECRYPT", "RANSOM", "RESTORE_FILES", "HOW_TO_RECOVER" };

    private static readonly object Sync = new object();
    private static readonly List<FileSystemWatcher> Watchers = new List<FileSystemWatcher>();
    private static readonly List<Tuple<DateTime, string>> Renames = new List<Tuple<DateTime, string>>();
    private static readonly HashSet<string> KnownExtensions = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
    private static AntiransomwareSetConfigurationMessage configuration = new AntiransomwareSetConfigurationMessage();
    private static byte[] token = new byte[TokenSize];
    private static string prefix;
    private static NamedPipeClientStream reportPipe;

    private static int Main(string[] args)
    {
        if (args.Length < 1)
        {
            Console.Error.WriteLine("usage: RansomwareProtectionHelper.exe PIPE_PREFIX");
            return 1;
        }

        prefix = args[0];
        using (var server = new NamedPipeServerStream(prefix + ".TA", PipeDirection.InOut))
        {
            server.WaitForConnection();
            byte[] header = new byte[HeaderSize];
            while (ReadExactly(server, header))
            {
                int size = ReadInt(header, 0);
                int type = ReadInt(header, 4);
                lock (Sync)
                {
                    Array.Copy(header, 8, token, 0, TokenSize);
                }

                byte[] payload = new byte[size];
                if (!ReadExactly(server, payload))
                {
                    break;
                }

                if (type == (int)ConfigMessageKind.Configuration)
                {
                    Configure(AntiransomwareSetConfigurationMessage.Parser.ParseFrom(payload));
                }
            }
        }

        return 0;
    }

    private static void Configure(AntiransomwareSetConfigurationMessage message)
    {
        lock (Sync)
        {
            configuration = message;
            Watchers.ForEach(w => w.Dispose());
            Watchers.Clear();
            IEnumerable<string> folders = message.IncludeAllLocalDrives
                ? DriveInfo.GetDrives().Where(d => d.DriveType == DriveType.Fixed && d.IsReady).Select(d => d.RootDirectory.FullName).Concat(message.WatchedFolderPaths)
                : message.WatchedFolderPaths;
            foreach (string folder in folders.Where(Directory.Exists).Distinct())
            {
                foreach (string file in Directory.EnumerateFiles(folder, "*", SearchOption.AllDirectories))
                {
                    KnownExtensions.Add(Path.GetExtension(file));
                }

                var watcher = new FileSystemWatcher(folder) { IncludeSubdirectories = true };
                watcher.Renamed += (sender, e) => OnChange(e.FullPath);
                watcher.Created += (sender, e) => OnChange(e.FullPath);
                watcher.EnableRaisingEvents = true;
                Watchers.Add(watcher);
            }
        }
    }

    private static void OnChange(string path)
    {
        AntiransomwareDetectionEvent detection = null;
        lock (Sync)
        {
            string extension = Path.GetExtension(path);
            if (configuration.IgnoredFolderPaths.Any(f => path.StartsWith(f, StringComparison.OrdinalIgnoreCase))
                || configuration.IgnoredFileExtensions.Any(x => string.Equals(x.TrimStart('.'), extension.TrimStart('.'), StringComparison.OrdinalIgnoreCase)))
            {
                return;
            }

            DateTime now = DateTime.UtcNow;
            if (NoteWords.Any(w => Path.GetFileName(path).ToUpperInvariant().Contains(w)))
            {
                detection = NewEvent(now, "RansomNote", extension);
                detection.PossibleRansomNotes.Add(path);
            }
            else if (!string.IsNullOrEmpty(extension) && !KnownExtensions.Contains(extension))
            {
                Renames.RemoveAll(r => now - r.Item1 > Window);
                Renames.RemoveAll(r => r.Item2 == path);
                Renames.Add(Tuple.Create(now, path));
                string[] files = Renames.Where(r => string.Equals(Path.GetExtension(r.Item2), extension, StringComparison.OrdinalIgnoreCase)).Select(r => r.Item2).ToArray();
                if (files.Length >= RenamesForDetection)
                {
                    KnownExtensions.Add(extension);
                    detection = NewEvent(now, "MassRename", extension);
                    detection.PossibleEncryptedFiles.Add(files);
                }
            }
        }

        if (detection != null)
        {
            Report(detection);
        }
    }

    private static AntiransomwareDetectionEvent NewEvent(DateTime now, string type, string extension)
    {
        return new AntiransomwareDetectionEvent { AlertTime = now.Ticks, DetectionTime = now.Ticks, Type = type, Extension = extension ?? string.Empty };
    }

    /// <summary>
    /// The agent's pipe is connected at the first event and kept for the next ones; the agent
    /// acknowledges each event on the other pipe.
    /// </summary>
    private static void Report(AntiransomwareDetectionEvent detection)
    {
        try
        {
            lock (Sync)
            {
                if (reportPipe == null)
                {
                    reportPipe = new NamedPipeClientStream(".", prefix + ".S", PipeDirection.InOut);
                    reportPipe.Connect(5000);
                }

                byte[] payload = detection.ToByteArray();
                byte[] header = new byte[HeaderSize];
                WriteInt(header, 0, payload.Length);
                WriteInt(header, 4, DetectionEventType);
                Array.Copy(token, 0, header, 8, TokenSize);
                reportPipe.Write(header, 0, header.Length);
                reportPipe.Write(payload, 0, payload.Length);
                reportPipe.Flush();
            }
        }
        catch (Exception ex)
        {
            Console.Error.WriteLine("detection not reported: " + ex.Message);
            reportPipe?.Dispose();
            reportPipe = null;
        }
    }

    private static bool ReadExactly(Stream stream, byte[] buffer)
    {
        int offset = 0;
        while (offset < buffer.Length)
        {
            int read = stream.Read(buffer, offset, buffer.Length - offset);
            if (read <= 0)
            {
                return false;
            }
            offset += read;
        }
        return true;
    }

    private static int ReadInt(byte[] buffer, int offset)
    {
        return (buffer[offset] << 24) | (buffer[offset + 1] << 16) | (buffer[offset + 2] << 8) | buffer[offset + 3];
    }

    private static void WriteInt(byte[] buffer, int offset, int value)
    {
        buffer[offset] = (byte)(value >> 24);
        buffer[offset + 1] = (byte)(value >> 16);
        buffer[offset + 2] = (byte)(value >> 8);
        buffer[offset + 3] = (byte)value;
    }
}

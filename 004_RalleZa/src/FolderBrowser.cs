using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using RalleZa.Service.Configuration.Recording;
using RalleZa.Types;

/// <summary>
/// The agent's file browser: lists a folder, reads a file, or the end of a text file, for the
/// server. Paths are the full paths the server sends; a missing folder or file throws, and the
/// caller reports it.
/// </summary>
public sealed class FolderBrowser
{
    /// <summary>At most this much of the end of a file makes its tail.</summary>
    private const int TailBytes = 64 * 1024;

    private static readonly string[] ArchiveExtensions = { ".zip", ".7z", ".rar", ".gz", ".tgz", ".tar", ".bz2", ".cab" };

    private readonly string fullyQualifiedPath;

    /// <summary>
    /// The session recordings are browsed through their own coordinator (BrowseCoordinator), not
    /// by this browser, which only lists the folder it is given.
    /// </summary>
    public FolderBrowser(string fullyQualifiedPath, SessionRecordingManager recordingManager)
    {
        this.fullyQualifiedPath = fullyQualifiedPath;
    }

    /// <summary>
    /// The folder's subfolders, then its files, each sorted by name.
    /// </summary>
    public FolderContent GetFolderContent(bool isDeleteAllowed)
    {
        var folder = new DirectoryInfo(fullyQualifiedPath);
        if (!folder.Exists)
        {
            throw new DirectoryNotFoundException(fullyQualifiedPath);
        }

        var items = new List<FolderItem>();
        items.AddRange(folder.GetDirectories().OrderBy(d => d.Name, StringComparer.OrdinalIgnoreCase).Select(CreateItem));
        items.AddRange(folder.GetFiles().OrderBy(f => f.Name, StringComparer.OrdinalIgnoreCase).Select(CreateItem));

        return new FolderContent { FullyQualifiedPath = folder.FullName, Items = items, IsDeleteAllowed = isDeleteAllowed };
    }

    /// <summary>
    /// The reply when browsing is off: the folder with nothing in it.
    /// </summary>
    public FolderContent GetEmptyFolderContent()
    {
        return new FolderContent { FullyQualifiedPath = fullyQualifiedPath, Items = new List<FolderItem>(), IsDeleteAllowed = false };
    }

    public static FileContent GetFileContent(string fullyQualifiedFilename, bool includeContent)
    {
        var file = new FileInfo(fullyQualifiedFilename);
        if (!file.Exists)
        {
            throw new FileNotFoundException(fullyQualifiedFilename, fullyQualifiedFilename);
        }

        return new FileContent { FileItem = CreateItem(file), Content = includeContent ? File.ReadAllBytes(file.FullName) : null };
    }

    /// <summary>
    /// The last lines of the file: its last 64 KB as UTF-8 text, without the first, cut line when
    /// the file is longer. The file may be open for writing by another program.
    /// </summary>
    public static FileTail GetFileTail(string fullyQualifiedFilename)
    {
        var file = new FileInfo(fullyQualifiedFilename);
        if (!file.Exists)
        {
            throw new FileNotFoundException(fullyQualifiedFilename, fullyQualifiedFilename);
        }

        using (var stream = new FileStream(file.FullName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
        {
            long start = Math.Max(0, stream.Length - TailBytes);
            var buffer = new byte[stream.Length - start];
            stream.Seek(start, SeekOrigin.Begin);
            int read = 0;
            while (read < buffer.Length)
            {
                int count = stream.Read(buffer, read, buffer.Length - read);
                if (count == 0)
                {
                    break;
                }
                read += count;
            }

            string text = Encoding.UTF8.GetString(buffer, 0, read);
            if (start > 0)
            {
                int lineEnd = text.IndexOf('\n');
                text = lineEnd < 0 ? string.Empty : text.Substring(lineEnd + 1);
            }

            return new FileTail { FileItem = CreateItem(file), Content = text };
        }
    }

    public static bool IsArchive(string fullyQualifiedFilename)
    {
        string extension = Path.GetExtension(fullyQualifiedFilename);
        return ArchiveExtensions.Contains(extension, StringComparer.OrdinalIgnoreCase);
    }

    private static FolderItem CreateItem(FileSystemInfo entry)
    {
        var file = entry as FileInfo;
        return new FolderItem
        {
            Name = entry.Name,
            FullyQualifiedName = entry.FullName,
            Type = file == null ? FolderItemType.Folder : FolderItemType.File,
            Size = file?.Length ?? 0,
            LastModified = entry.LastWriteTimeUtc
        };
    }
}

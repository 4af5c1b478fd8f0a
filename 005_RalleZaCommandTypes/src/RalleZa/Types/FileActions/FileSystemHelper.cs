using System;
using System.IO;
using System.Linq;

namespace RalleZa.Types.FileActions
{
    /// <summary>
    /// File system checks behind the remote file actions (create, copy, move, rename, delete).
    /// None of the checks throws: a path that cannot be examined fails the check.
    /// </summary>
    public static class FileSystemHelper
    {
        /// <summary>Longest full path of a file that Windows APIs accept without the long path prefix.</summary>
        public const int MaxFilePath = 259;

        /// <summary>Longest full path of a folder; a folder must leave room for an 8.3 file name in it.</summary>
        public const int MaxDirectoryPath = 247;

        public static bool DirectoryExists(string path)
        {
            return !string.IsNullOrWhiteSpace(path) && Directory.Exists(path);
        }

        public static bool PathExists(string path)
        {
            return !string.IsNullOrWhiteSpace(path) && (File.Exists(path) || Directory.Exists(path));
        }

        /// <summary>
        /// A valid name is not blank, has none of the characters file names may not hold, does not
        /// end with a dot or a space, and is not "." or "..".
        /// </summary>
        public static bool IsValidFileName(string name)
        {
            if (string.IsNullOrWhiteSpace(name) || name == "." || name == "..")
            {
                return false;
            }

            if (name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || name.IndexOfAny(new[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|' }) >= 0)
            {
                return false;
            }

            return !name.EndsWith(".", StringComparison.Ordinal) && !name.EndsWith(" ", StringComparison.Ordinal);
        }

        public static bool IsPathTooLong(string path, bool isDirectory)
        {
            if (string.IsNullOrEmpty(path))
            {
                return false;
            }

            string fullPath;
            try
            {
                fullPath = Path.GetFullPath(path);
            }
            catch (PathTooLongException)
            {
                return true;
            }
            catch (Exception)
            {
                fullPath = path;
            }

            return fullPath.Length > (isDirectory ? MaxDirectoryPath : MaxFilePath);
        }

        /// <summary>True when the folder exists and its entries can be listed.</summary>
        public static bool IsReadable(string path)
        {
            if (!DirectoryExists(path))
            {
                return false;
            }

            try
            {
                using (var entries = Directory.EnumerateFileSystemEntries(path).GetEnumerator())
                {
                    entries.MoveNext();
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Probes a folder by creating a file in it (File) and then renaming and removing that file
        /// (Folder). The probe file is removed again whatever the outcome.
        /// </summary>
        public static FolderAccessLevel CheckWritable(string path)
        {
            if (!DirectoryExists(path))
            {
                return FolderAccessLevel.None;
            }

            string probe = Path.Combine(path, "~access" + Guid.NewGuid().ToString("N") + ".tmp");
            string renamed = probe + ".ren";
            var level = FolderAccessLevel.None;
            try
            {
                using (File.Create(probe))
                {
                }

                level = FolderAccessLevel.File;
                File.Move(probe, renamed);
                File.Delete(renamed);
                level = FolderAccessLevel.Folder;
            }
            catch (Exception)
            {
            }
            finally
            {
                TryDelete(probe);
                TryDelete(renamed);
            }

            return level;
        }

        /// <summary>
        /// True when <paramref name="candidate"/> is <paramref name="folder"/>'s own path or one of its
        /// ancestors, i.e. copying or moving candidate into folder would put it inside itself.
        /// </summary>
        public static bool IsSubdirectoryOf(string candidate, string folder)
        {
            if (string.IsNullOrWhiteSpace(candidate) || string.IsNullOrWhiteSpace(folder))
            {
                return false;
            }

            string parent = Normalize(candidate);
            string child = Normalize(folder);
            return child.Equals(parent, StringComparison.OrdinalIgnoreCase)
                || child.StartsWith(parent + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>Copies a folder with all its files and subfolders; existing files are not overwritten.</summary>
        public static void CopyDirectory(string sourcePath, string targetPath)
        {
            Directory.CreateDirectory(targetPath);
            foreach (string file in Directory.GetFiles(sourcePath))
            {
                File.Copy(file, Path.Combine(targetPath, Path.GetFileName(file)));
            }

            foreach (string directory in Directory.GetDirectories(sourcePath))
            {
                CopyDirectory(directory, Path.Combine(targetPath, Path.GetFileName(directory)));
            }
        }

        private static string Normalize(string path)
        {
            string full;
            try
            {
                full = Path.GetFullPath(path);
            }
            catch (Exception)
            {
                full = path;
            }

            return full.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
        }

        private static void TryDelete(string file)
        {
            try
            {
                if (File.Exists(file))
                {
                    File.Delete(file);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}

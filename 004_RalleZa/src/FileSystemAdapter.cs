using System;
using System.IO;
using System.Text;

internal sealed class FileSystemAdapter : IFileInspector
{
    public bool IsExcluded(FileSystemInfo info)
    {
        return info.Exists;
    }

    public string ReadAllText(FileInfo file, Encoding encoding)
    {
        return File.ReadAllText(file.FullName, encoding);
    }

    /// <summary>
    /// The path with its environment variables expanded; a relative path is taken under the
    /// program files folder.
    /// </summary>
    public string NormalizePath(string path)
    {
        string expanded = Environment.ExpandEnvironmentVariables(path);
        // A rooted result is kept as is; "%APPDATA%\x" expands first. A relative one like
        // "Tool\a.cfg" becomes "<ProgramFiles>\Tool\a.cfg".
        return Path.IsPathRooted(expanded) ? expanded : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), expanded);
    }
}

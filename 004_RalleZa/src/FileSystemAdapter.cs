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

    public string NormalizePath(string variableName)
    {
        return Environment.GetEnvironmentVariable(variableName);
    }
}

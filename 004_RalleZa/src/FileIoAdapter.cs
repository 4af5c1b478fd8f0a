using System.Diagnostics.CodeAnalysis;
using System.IO;

/// <summary>This FileIoAdapter</summary>
public sealed class FileIoAdapter : IBinaryFileStore
{
    /// <summary>
    /// Initializes a new instance of the FileIoAdapter class.
    /// </summary>
    public FileIoAdapter()
    {
    }

    /// <summary>This fileExists</summary>
    /// <param name="filePath">This filePath</param>
    /// <returns>This isBoolean</returns>
    public bool FileExists(string filePath)
    {
        // Returns false rather than throwing on a null, empty or inaccessible path.
        return File.Exists(filePath);
    }

    /// <summary>This deleteFile</summary>
    /// <param name="filePath">This filePath</param>
    public void DeleteFile(string filePath)
    {
        // Deleting a file that does not exist does not throw; a missing directory in the path
        // does.
        File.Delete(filePath);
    }

    /// <summary>This readAllBytes</summary>
    /// <param name="filePath">This filePath</param>
    /// <returns>This byteList</returns>
    public byte[] ReadAllBytes(string filePath)
    {
        // Reads the whole file into memory, so large files cost their full size.
        return File.ReadAllBytes(filePath);
    }

    /// <summary>This writeAllBytes</summary>
    /// <param name="filePath">This filePath</param>
    /// <param name="content">This content</param>
    public void WriteAllBytes(string filePath, byte[] content)
    {
        // Creates the file or overwrites it completely; there is no append.
        File.WriteAllBytes(filePath, content);
    }
}

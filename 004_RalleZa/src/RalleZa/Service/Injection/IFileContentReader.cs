/*
 * File reads: checks access, reads text with an encoding, normalizes paths.
 */
namespace RalleZa.Service.Injection
{
    using System.IO;
    using System.Text;

    internal interface IFileContentReader
    {
        bool IsAccessible(
            FileSystemInfo fileSystemInfo);

        /// <summary>
        /// The caller chooses the encoding, so it is not detected from the file.
        /// </summary>
        string ReadAllText(
            FileInfo file,
            Encoding encoding);

        string NormalizePath(
            string path);
    }
}

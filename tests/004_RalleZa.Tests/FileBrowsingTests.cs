using System;
using System.IO;
using System.Linq;
using System.Text;
using RalleZa.Types;
using Xunit;

namespace RalleZa.Agent.Tests
{
    /// <summary>
    /// The file browser as the agent's folder-content, file-content and file-tail commands call it.
    /// </summary>
    public sealed class FileBrowsingTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "rz-browse-" + Guid.NewGuid().ToString("N"));

        public FileBrowsingTests()
        {
            Directory.CreateDirectory(Path.Combine(folder, "beta"));
            Directory.CreateDirectory(Path.Combine(folder, "Alpha"));
            File.WriteAllText(Path.Combine(folder, "zulu.txt"), "zulu");
            File.WriteAllText(Path.Combine(folder, "echo.log"), "echo");
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        [Fact]
        public void FolderContentListsFoldersThenFilesAndFilesAreReadWholeOrByTheirTail()
        {
            FolderContent content = new FolderBrowser(folder, null).GetFolderContent(true);
            Assert.Equal(new[] { "Alpha", "beta", "echo.log", "zulu.txt" }, content.Items.Select(item => item.Name));
            Assert.Equal(new[] { "Folder", "Folder", "File", "File" }, content.Items.Select(item => item.Type.ToString()));
            Assert.Equal(4, content.Items[3].Size);
            Assert.True(content.IsDeleteAllowed);
            Assert.Empty(new FolderBrowser(folder, null).GetEmptyFolderContent().Items);

            string log = Path.Combine(folder, "echo.log");
            FileContent file = FolderBrowser.GetFileContent(log, true);
            Assert.Equal(Encoding.UTF8.GetBytes("echo"), file.Content);
            Assert.Equal(log, file.FileItem.FullyQualifiedName);
            Assert.Null(FolderBrowser.GetFileContent(log, false).Content);

            string big = Path.Combine(folder, "big.log");
            File.WriteAllLines(big, Enumerable.Range(1, 20000).Select(line => "line " + line));
            FileTail tail = FolderBrowser.GetFileTail(big);
            string[] lines = tail.Content.TrimEnd('\n').Split('\n');
            Assert.Equal("line 20000", lines.Last());
            Assert.StartsWith("line ", lines.First());
            Assert.Equal(int.Parse(lines.First().Substring(5)) + lines.Length - 1, 20000);
            Assert.True(lines.Length < 20000);
            Assert.Equal("echo", FolderBrowser.GetFileTail(log).Content);
        }

        [Fact]
        public void MissingFilesAndFoldersAreRefused()
        {
            string missing = Path.Combine(folder, "missing");
            Assert.Throws<FileNotFoundException>(() => FolderBrowser.GetFileContent(missing, true));
            Assert.Throws<FileNotFoundException>(() => FolderBrowser.GetFileTail(missing));
            Assert.Throws<DirectoryNotFoundException>(() => new FolderBrowser(missing, null).GetFolderContent(false));
        }
    }
}

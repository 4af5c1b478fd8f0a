using System;
using System.Data.SqlTypes;
using System.IO;
using ELLEDEX.Framework.Utils.Log;
using Xunit;

namespace ELLEDEX.Framework.Utils.Tests
{
    public class FileTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "elledex-" + Guid.NewGuid());

        public FileTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            IOOperations.DeleteFolder(folder, true);
        }

        [Fact]
        public void SimpleLogAppendsTimestampedLines()
        {
            string file = Path.Combine(folder, "agent.log");
            File.WriteAllText(file, "old" + Environment.NewLine);

            // (file, replaceFile, noTimestamp) replaces the old file; (file, noTimestamp) appends.
            var log = new Simple(file, true, false);
            log.Write("first");
            log.Enabled = false;
            log.Write("skipped");
            new Simple(file, true).Write("plain");
            Simple.WriteToFile(file, "second");

            string[] lines = File.ReadAllLines(file);
            Assert.Equal(3, lines.Length);
            Assert.Matches(@"^.+;\d\d:\d\d:\d\d\.\d\d\d=first$", lines[0]);
            Assert.Equal("plain", lines[1]);
            Assert.EndsWith("=second", lines[2]);
        }

        [Fact]
        public void PathHelpersSplitWindowsPaths()
        {
            Assert.Equal(@"C:\a\", IOOperations.CorrectPath(@"C:\a"));
            Assert.Equal(@"C:\a\", IOOperations.CorrectPath(@"C:\a\"));
            Assert.Equal(@"C:\a\", IOOperations.ExtractPath(@"C:\a\b.txt"));
            Assert.Equal("b.txt", IOOperations.ExtractFileName(@"C:\a\b.txt"));
            Assert.Equal(string.Empty, IOOperations.ExtractFileName("b.txt"));
            Assert.Equal(string.Empty, IOOperations.ExtractPath("b.txt"));
        }

        [Fact]
        public void WriteReplacesOrAppendsReadOnlyFilesAndHashes()
        {
            string file = Path.Combine(folder, "state.json");

            IOOperations.Write(file, "abc");
            IOOperations.MakeReadOnly(file);
            Assert.True(IOOperations.FileIsReadOnly(file));

            IOOperations.Write(file, "a", false);
            IOOperations.Write(file, "bc", true);

            Assert.Equal("abc", IOOperations.Read(file));
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", IOOperations.CalculateMD5(file));

            IOOperations.Delete(file);
            Assert.False(IOOperations.FileExists(file));
            Assert.Throws<Exception>(() => IOOperations.Read(file));
        }

        [Fact]
        public void CsvExportQuotesValuesAndFillsMissingCells()
        {
            var csv = new CSVExport();
            csv.AddRow();
            csv["Name"] = "a,\"b\"";
            csv["When"] = new DateTime(2024, 1, 2);
            csv.AddRow();
            csv["When"] = new DateTime(2024, 1, 2, 14, 5, 0);
            csv["Count"] = SqlInt32.Null;

            string file = Path.Combine(folder, "export.csv");
            csv.ExportToFile(file);

            Assert.Equal(
                "Name,When,Count," + Environment.NewLine +
                "\"a,\"\"b\"\"\",2024-01-02,," + Environment.NewLine +
                ",2024-01-02 14:05:00,," + Environment.NewLine,
                File.ReadAllText(file));
        }
    }
}

using System.Diagnostics;
using System.Reflection;
using ELLEDEX.Framework.Utils.Native;
using Xunit;

namespace RalleZa.PowerShell.Tests
{
    public class NativeProcessHelperTests
    {
        /// <summary>
        /// NativeProcess starts processes through Windows calls that Mono lacks, so here the shell
        /// command's output is handed to it the way its launch keeps it, in mProcessStdOut.
        /// </summary>
        [Fact]
        public void ReturnsTheOutputOfTheCommand()
        {
            using (var shell = Process.Start(new ProcessStartInfo("sh", "-c \"echo one; echo two\"") { UseShellExecute = false, RedirectStandardOutput = true }))
            using (var nativeProcess = new NativeProcess())
            {
                typeof(NativeProcess).GetField("mProcessStdOut", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(nativeProcess, shell.StandardOutput);

                Assert.Equal("one\ntwo\n", nativeProcess.GetStandardOutput().ReadToEnd());
            }
        }
    }
}

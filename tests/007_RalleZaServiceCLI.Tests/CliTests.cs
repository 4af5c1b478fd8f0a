using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using Xunit;

namespace RalleZa.Service.CLI.Tests
{
    /// <summary>
    /// The CLI's own error exits, run as users run it (setvar and getvar through the running
    /// agent: tests/004_RalleZa.Tests/SessionProgramsTests.cs).
    /// </summary>
    public class CliTests
    {
        [Theory]
        [InlineData("", "engine", 1, "No arguments specified.")]
        [InlineData("frob Foo", "engine", 4, "Unknown argument 'frob'.")]
        [InlineData("getvar", "engine", 5, "Setvar command specified without variable argument.")]
        [InlineData("getvar Foo", null, 7, "Engine PipeName environment variable is null or white space.")]
        [InlineData("getvar Foo", "engine", 2, "Unable to create CLIClient")]
        public void ErrorsExitWithTheirCodes(string arguments, string enginePipeName, int exitCode, string message)
        {
            string exe = Path.Combine(Path.GetDirectoryName(typeof(CliTests).Assembly.Location), "RalleZa.Service.CLI.exe");
            var start = new ProcessStartInfo("mono", "\"" + exe + "\" " + arguments)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            start.EnvironmentVariables.Remove("MM_ENGINE_PIPENAME");
            // Settings of no agent: no CLI host's port to find.
            start.EnvironmentVariables["MONO_REGISTRY_PATH"] = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            if (enginePipeName != null)
            {
                start.EnvironmentVariables["MM_ENGINE_PIPENAME"] = enginePipeName;
            }
            using (var process = Process.Start(start))
            {
                string output = process.StandardOutput.ReadToEnd().Trim();
                Assert.True(process.WaitForExit(60000));
                Assert.Equal(exitCode, process.ExitCode);
                Assert.Equal(message, output);
            }
        }

        [Fact]
        public void ManyCallsInOneProcessCloseTheirConnections()
        {
            GlobalBrandConfig.AddBrandConfig(ProductBrandConfig.GetInstance(), true);
            using (new CliServerHost())
            {
                var store = new ConfigStore("engine");
                // Connections left open fill the host's limit and the later calls hang.
                Assert.True(Task.Run(() =>
                {
                    for (int i = 0; i < 20; i++)
                    {
                        Assert.True(store.SetVariable("Foo", "v" + i));
                        Assert.Equal("v" + i, store.GetVariable("Foo"));
                    }
                }).Wait(60000));
            }
        }
    }
}

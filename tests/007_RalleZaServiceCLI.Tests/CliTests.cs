using System;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;
using RalleZa.Service.Configuration.Tests;
using Xunit;

namespace RalleZa.Service.CLI.Tests
{
    /// <summary>
    /// The CLI against the agent's CLI host, and the CLI's own error exits run as users run it.
    /// </summary>
    public class CliTests : IDisposable
    {
        private static readonly string Publisher = "RalleZaCliTests" + Guid.NewGuid().ToString("N");

        static CliTests()
        {
            GlobalBrandConfig.AddBrandConfig(new TestBrand(Publisher), true);
        }

        public void Dispose()
        {
            Registry.LocalMachine.DeleteSubKeyTree(@"Software\" + Publisher, false);
        }

        [Fact]
        public void SetvarThenGetvarThroughTheHost()
        {
            using (new CliServerHost())
            {
                var store = new ConfigStore("engine");

                Assert.True(store.SetVariable("Foo", "bar baz"));
                Assert.Equal("bar baz", store.GetVariable("Foo"));
                Assert.Equal("initial", store.GetVariable("Unset", "initial"));
            }
        }

        [Theory]
        [InlineData("", "engine", 1, "No arguments specified.")]
        [InlineData("frob Foo", "engine", 4, "Unknown argument 'frob'.")]
        [InlineData("getvar", "engine", 5, "Setvar command specified without variable argument.")]
        [InlineData("getvar Foo", null, 7, "Engine PipeName environment variable is null or white space.")]
        public void ErrorsExitWithTheirCodes(string arguments, string enginePipeName, int exitCode, string message)
        {
            string exe = Path.Combine(Path.GetDirectoryName(typeof(CliTests).Assembly.Location), "RalleZa.Service.CLI.exe");
            var start = new ProcessStartInfo("mono", "\"" + exe + "\" " + arguments)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            start.EnvironmentVariables.Remove("MM_ENGINE_PIPENAME");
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
    }
}

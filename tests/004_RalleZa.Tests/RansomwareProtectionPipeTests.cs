using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using RalleZa.Service.Addons.RansomwareProtection.Types;
using Xunit;

namespace RalleZa.Agent.Tests
{
    /// <summary>
    /// The agent's pipe channel to the ransomware protection helper (stubs/ransomware-protection):
    /// the configuration goes out, a detection comes back with the agent's token.
    /// </summary>
    public sealed class RansomwareProtectionPipeTests
    {
        [Fact]
        public void FilesRenamedToOneNewExtensionComeBackAsADetection()
        {
            string prefix = "rz-ar-" + Guid.NewGuid().ToString("N");
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), prefix)).FullName;
            string helper = Path.Combine(Path.GetDirectoryName(typeof(RansomwareProtectionPipeTests).Assembly.Location), "RansomwareProtectionHelper.exe");
            bool mono = Type.GetType("Mono.Runtime") != null;
            using (Process process = Process.Start(new ProcessStartInfo(mono ? "mono" : helper, (mono ? "\"" + helper + "\" " : string.Empty) + prefix) { UseShellExecute = false }))
            using (var channel = new PipeChannel(prefix, Guid.NewGuid().ToString("N")))
            {
                try
                {
                    // .txt files were there before the configuration came; .locked ones were not.
                    File.WriteAllText(Path.Combine(folder, "existing.txt"), "text");
                    Assert.True(channel.IsActive());
                    var configuration = new AntiransomwareSetConfigurationMessage();
                    configuration.WatchedFolderPaths.Add(folder);
                    configuration.IgnoredFileExtensions.Add("tmp");
                    channel.Send(ConfigMessageKind.Configuration, configuration);
                    channel.Send(ConfigMessageKind.Acknowledge, null);
                    Task<AntiransomwareDetectionEvent> detection = Task.Run(() => channel.GetLastDetectionEvent());
                    System.Threading.Thread.Sleep(1000);

                    for (int i = 0; i < 3; i++)
                    {
                        string file = Path.Combine(folder, "document" + i + ".txt");
                        File.WriteAllText(file, "text");
                        File.Move(file, file + ".tmp");
                        File.Move(file + ".tmp", file + ".locked");
                    }

                    Assert.True(detection.Wait(TimeSpan.FromSeconds(20)));
                    Assert.Equal("MassRename", detection.Result.Type);
                    Assert.Equal(".locked", detection.Result.Extension);
                    Assert.Equal(3, detection.Result.PossibleEncryptedFiles.Count);
                }
                finally
                {
                    process.Kill();
                    Directory.Delete(folder, true);
                }
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Microsoft.Win32;
using Newtonsoft.Json;
using RalleZa;
using RalleZa.Service.Configuration.SystemHandlers;
using RalleZa.Service.Configuration.SystemHandlers.WriteFile;
using RalleZa.Service.Configuration.Tests;
using RalleZa.Types;
using Xunit;

/// <summary>
/// The server's automation tasks (scripts run by the task manager, progress sent back) and the
/// commands that act on this computer as trackable commands (write a file, close an application).
/// </summary>
public class AutomationAndSystemHandlersTests : IDisposable
{
    private readonly string publisher = "RalleZaTests" + Guid.NewGuid().ToString("N");

    public AutomationAndSystemHandlersTests()
    {
        GlobalBrandConfig.AddBrandConfig(new TestBrand(publisher), true);
    }

    public void Dispose()
    {
        Registry.LocalMachine.DeleteSubKeyTree(@"Software\" + publisher, false);
    }

    [Fact]
    public void TaskProgressReachesTheServerScriptByScriptAndAFailedSendIsRetried()
    {
        var sent = new List<AutomationTaskProgress>();
        int calls = 0;
        using (var ended = new ManualResetEventSlim())
        using (var manager = new AutomationTaskManager(progress =>
        {
            if (Interlocked.Increment(ref calls) == 1)
            {
                throw new TimeoutException("The server did not answer.");
            }
            sent.Add(progress);
            if (progress.TaskEnded)
            {
                ended.Set();
            }
            return new AutomationSetTaskProgressResponse();
        }))
        {
            manager.StartTask(new AutomationTaskSerialNumber { TaskId = "7", TaskExecutionId = "1" }, new AutomationTaskData
            {
                MaximumOutputInBytes = 1000,
                Scripts = new List<AutomationScriptData> { Script(0, "echo one"), Script(1, "echo two; exit 3"), Script(2, "echo three") }
            });

            Assert.True(ended.Wait(TimeSpan.FromSeconds(40)));
            // The failing script ends the task (ContinueOnError is off); the first send is repeated.
            Assert.Equal(new[] { 0, 1 }, sent.Select(progress => progress.ScriptSequence));
            Assert.Equal("one", sent[0].ScriptOutput.Trim());
            Assert.False(sent[0].TaskEnded);
            Assert.Equal(3, sent[1].ScriptExitCode);
            Assert.Equal(3, calls);
        }
    }

    [Fact]
    public void OutputOverTheTaskLimitKeepsOnlyItsLastBytes()
    {
        var sent = new List<AutomationTaskProgress>();
        using (var ended = new ManualResetEventSlim())
        using (var manager = new AutomationTaskManager(progress =>
        {
            sent.Add(progress);
            if (progress.TaskEnded)
            {
                ended.Set();
            }
            return new AutomationSetTaskProgressResponse();
        }))
        {
            manager.StartTask(new AutomationTaskSerialNumber { TaskId = "8", TaskExecutionId = "1" }, new AutomationTaskData
            {
                MaximumOutputInBytes = 3,
                Scripts = new List<AutomationScriptData> { Script(0, "printf abcdef") }
            });

            Assert.True(ended.Wait(TimeSpan.FromSeconds(40)));
            Assert.Equal("def", sent.Single().ScriptOutput);
            Assert.True(sent.Single().ScriptOutputTrimmed);
        }
    }

    [Fact]
    public void WriteFileWritesTheFileTheServerDescribesAndRefusesOneWithoutPath()
    {
        string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        try
        {
            IWriteFileHandler handler = new WriteFileHandler(() => null, new RuntimeSettingsAdapter());
            string path = Path.Combine(folder, "notes", "note.txt");
            handler.Execute(new Request("pc", "1", Command.WriteFile, JsonConvert.SerializeObject(new { Path = path, Content = "first line" })));
            Assert.Equal("first line", File.ReadAllText(path));

            Assert.Throws<ArgumentException>(() => handler.Execute(new Request("pc", "2", Command.WriteFile, "{\"Content\": \"x\"}")));
        }
        finally
        {
            if (Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }
        }
    }

    [Fact]
    public void CloseApplicationEndsTheNamedApplicationAndRefusesOneNotRunning()
    {
        // A program of its own name, so that only the process this test starts is found.
        string name = "rz" + Guid.NewGuid().ToString("N").Substring(0, 10);
        string program = Path.Combine(Path.GetTempPath(), name);
        File.Copy("/bin/sleep", program);
        Process.Start("chmod", "+x " + program).WaitForExit();
        using (Process application = Process.Start(program, "60"))
        {
            try
            {
                var handler = new CloseApplicationHandler();
                handler.Execute(new Request("pc", "1", Command.CloseApplication, name + ".exe"));
                Assert.True(application.WaitForExit(10000));

                Assert.Throws<InvalidOperationException>(() => handler.Execute(new Request("pc", "2", Command.CloseApplication, name)));
            }
            finally
            {
                if (!application.HasExited)
                {
                    application.Kill();
                }
                File.Delete(program);
            }
        }
    }

    private static AutomationScriptData Script(int sequence, string text)
    {
        return new AutomationScriptData
        {
            Sequence = sequence,
            Name = "script " + sequence,
            UUID = Guid.NewGuid().ToString(),
            Contents = new AutomationScript { Text = text, Type = new AutomationScriptPlatformType { Name = "Shell" } }
        };
    }
}

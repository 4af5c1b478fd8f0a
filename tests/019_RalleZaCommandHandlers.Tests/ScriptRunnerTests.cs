using System;
using System.Threading;
using RalleZa.CommandHandlers.Common.ScriptRunners;
using RalleZa.Types;
using Xunit;

namespace RalleZa.CommandHandlers.Tests
{
    /// <summary>
    /// Scripts run as the agent runs them: by runner type for its own scripts, by platform type for
    /// the automation's (a shell script under Mono).
    /// </summary>
    public sealed class ScriptRunnerTests
    {
        private readonly TestSettings settings = new TestSettings();

        [Fact]
        public void ShellScriptOutputAndExitCodeComeBack()
        {
            using (ScriptRunner runner = ScriptRunnerFactory.Create(ScriptRunnerTypeEnum.Batch,
                "echo \"hello $1\"\necho oops 1>&2\nexit 3", settings, new[] { "world" }))
            {
                ScriptRunner.ScriptResult result = runner.Run(false);

                Assert.Equal(3, result.ExitCode);
                Assert.Contains("hello world", result.Output);
                Assert.Contains("oops", result.Output);
                Assert.False(runner.Killed);
            }
        }

        [Fact]
        public void AutomationScriptGetsItsTaskSerialAndIsPickedByPlatformName()
        {
            var script = new AutomationScriptData
            {
                UUID = "script-1",
                Contents = new AutomationScript { Type = new AutomationScriptPlatformType { Name = "Batch" }, Text = "echo task=$MM_ENGINE_PIPENAME" }
            };

            using (ScriptRunner runner = ScriptRunnerFactory.Create(script, "{\"TaskId\":\"7\"}", settings))
            {
                ScriptRunner.ScriptResult result = runner.Run(false);

                Assert.Equal("script-1", runner.ScriptUUID);
                Assert.Equal(0, result.ExitCode);
                Assert.Equal("task={\"TaskId\":\"7\"}", result.Output);
            }
            Assert.Equal(ScriptRunnerTypeEnum.PowerShell, ScriptRunnerFactory.GetRunnerType(new AutomationScriptPlatformType { Name = "PowerShell" }));
            Assert.Throws<NotSupportedException>(() => ScriptRunnerFactory.GetRunnerType(new AutomationScriptPlatformType { Name = "VBScript" }));
        }

        [Fact]
        public void CSharpScriptIsCompiledAndRunWithItsArguments()
        {
            const string program = "public static class Script { public static int Main(string[] args) { System.Console.WriteLine(\"server=\" + args[0]); return 0; } }";
            using (ScriptRunner runner = ScriptRunnerFactory.Create(ScriptRunnerTypeEnum.CSharp, program, settings, new[] { "127.0.0.1" }))
            {
                ScriptRunner.ScriptResult result = runner.Run(true);

                Assert.Equal(0, result.ExitCode);
                Assert.Equal("server=127.0.0.1", result.Output);
            }
        }

        [Fact]
        public void CSharpScriptThatDoesNotCompileEndsWithCodeOneAndTheErrors()
        {
            using (ScriptRunner runner = ScriptRunnerFactory.Create(ScriptRunnerTypeEnum.CSharp, "public static class Script { int }", settings, null))
            {
                ScriptRunner.ScriptResult result = runner.Run(true);

                Assert.Equal(1, result.ExitCode);
                Assert.Contains("error", result.Output, StringComparison.OrdinalIgnoreCase);
            }
        }

        [Fact]
        public void DisposingARunningScriptEndsItAsKilled()
        {
            ScriptRunner runner = ScriptRunnerFactory.Create(ScriptRunnerTypeEnum.Batch, "echo started\nsleep 30\necho finished", settings, null);
            ScriptRunner.ScriptResult result = null;
            var thread = new Thread(() => result = runner.Run(false));
            thread.Start();
            Thread.Sleep(1000);

            runner.Dispose();

            Assert.True(thread.Join(10000));
            Assert.True(runner.Killed);
            Assert.DoesNotContain("finished", result.Output);
        }

        [Fact]
        public void BarrierRunsOneOperationAtATimeAndAnotherThreadMayReleaseIt()
        {
            var barrier = new ExecutionBarrier();
            Assert.True(barrier.TryLock());
            bool ran = false;

            Assert.False(barrier.TryExecute(() => ran = true));
            var releaser = new Thread(barrier.Release);
            releaser.Start();
            releaser.Join();

            Assert.True(barrier.TryExecute(() => ran = true));
            Assert.True(ran);
            Assert.False(barrier.IsLocked);
        }
    }
}

using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using Autofac;
using RalleZa.CommandHandlers.Automation;
using RalleZa.CommandHandlers.Communication;
using RalleZa.Types;
using Xunit;

namespace RalleZa.CommandHandlers.Tests
{
    /// <summary>
    /// Ad-hoc scripts (shell scripts under Mono) through the runner as the agent makes it: with
    /// the container's settings and user server, and a sender that records what would go to the
    /// server.
    /// </summary>
    public sealed class AdHocScriptRunnerTests : IDisposable
    {
        private readonly IContainer container = TestSettings.BuildContainer(new TestSettings());
        private readonly ConcurrentQueue<Tuple<AutomationAdHocExecutionResult, int>> sent = new ConcurrentQueue<Tuple<AutomationAdHocExecutionResult, int>>();
        private readonly AdHocScriptRunner runner;

        public AdHocScriptRunnerTests()
        {
            runner = new AdHocScriptRunner(container.Resolve<IRuntimeSettings>(),
                (result, accountId) => sent.Enqueue(Tuple.Create(result, accountId)),
                container.Resolve<IUserServer>());
        }

        public void Dispose()
        {
            runner.Dispose();
            container.Dispose();
        }

        [Fact]
        public void ScriptRunsAndItsResultIsSentAndKeptByExecutionId()
        {
            runner.RunScript(Script("Batch", "echo hello from adhoc\nexit 4"), Parameters("exec-1", 12));

            var sentResult = Assert.Single(sent);
            Assert.Equal(12, sentResult.Item2);
            Assert.Equal("exec-1", sentResult.Item1.Execution.ExecutionId);
            Assert.Equal(AutomationAdHocScriptExecutionState.Completed, sentResult.Item1.Execution.State);
            Assert.Equal(4, sentResult.Item1.ScriptExitCode);
            Assert.Equal("hello from adhoc", sentResult.Item1.ScriptOutput);
            Assert.NotNull(sentResult.Item1.Execution.EndTime);

            AutomationAdHocExecutionResult kept = runner.GetExecutionResult("exec-1");
            Assert.Equal(4, kept.ScriptExitCode);
            Assert.Equal("hello from adhoc", kept.ScriptOutput);
            Assert.Equal(AutomationAdHocScriptExecutionState.Completed, runner.GetExecutions().Single().State);
            Assert.Null(runner.GetExecutionResult("exec-unknown"));

            Assert.ThrowsAny<Exception>(() => runner.RunScript(Script("Batch", "echo again"), Parameters("exec-1", 12)));
            Assert.Single(sent);
        }

        [Fact]
        public void RunningScriptIsStoppedByIdAndReportedStopped()
        {
            var thread = new Thread(() => runner.RunScript(Script("Batch", "echo started\nsleep 30\necho finished"), Parameters("exec-2", 3)));
            thread.Start();
            DateTime end = DateTime.UtcNow.AddSeconds(10);
            while (runner.GetExecutionResult("exec-2") == null && DateTime.UtcNow < end)
            {
                Thread.Sleep(20);
            }
            Thread.Sleep(500);
            Assert.Equal(AutomationAdHocScriptExecutionState.Running, runner.GetExecutions().Single().State);

            runner.StopScript(AutomationStopAdHocExecutionParameters.Deserialize("{\"ExecutionId\":\"exec-2\"}"));

            Assert.True(thread.Join(10000));
            var sentResult = Assert.Single(sent);
            Assert.Equal(3, sentResult.Item2);
            Assert.Equal(AutomationAdHocScriptExecutionState.Stopped, sentResult.Item1.Execution.State);
            Assert.DoesNotContain("finished", sentResult.Item1.ScriptOutput ?? string.Empty);
            Assert.Equal(AutomationAdHocScriptExecutionState.Stopped, runner.GetExecutionResult("exec-2").Execution.State);
            Assert.ThrowsAny<Exception>(() => runner.StopScript(new AutomationStopAdHocExecutionParameters { ExecutionId = "exec-unknown" }));
        }

        [Fact]
        public void ScriptThatCannotBeRunEndsWithCodeOneAndTheReason()
        {
            runner.RunScript(Script("VBScript", "WScript.Echo 1"), Parameters("exec-3", 5));

            var sentResult = Assert.Single(sent);
            Assert.Equal(AutomationAdHocScriptExecutionState.Completed, sentResult.Item1.Execution.State);
            Assert.Equal(1, sentResult.Item1.ScriptExitCode);
            Assert.Contains("VBScript", sentResult.Item1.ScriptOutput);
        }

        private static AutomationAdHocScriptData Script(string platform, string text)
        {
            return new AutomationAdHocScriptData
            {
                Contents = new AutomationScript { Type = new AutomationScriptPlatformType { Name = platform }, Text = text }
            };
        }

        private static AutomationExecuteAdHocScriptParameters Parameters(string executionId, int accountId)
        {
            return AutomationExecuteAdHocScriptParameters.Deserialize("{\"ScriptUUID\":\"script-" + executionId + "\",\"AccountId\":" + accountId + ",\"ExecutionId\":\"" + executionId + "\"}");
        }
    }
}

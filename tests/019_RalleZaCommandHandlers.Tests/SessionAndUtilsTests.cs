using System;
using RalleZa.CommandHandlers.Management.OperatingSystem.Session;
using RalleZa.Common;
using Xunit;

namespace RalleZa.CommandHandlers.Tests
{
    public sealed class SessionAndUtilsTests
    {
        [Fact]
        public void ProgramStartedInTheSessionCanBeWaitedFor()
        {
            using (SafeProcessHandle handle = UserSessionManager.CreateProcessAsSystem("/bin/sh", out int errorCode, out uint? processId,
                (uint)UserSessionManager.GetCurrentProcessSessionId(), false, null, "-c \"sleep 0.3\"", false, true, false))
            using (var exited = new ProcessWaitHandle(handle))
            {
                Assert.False(handle.IsInvalid);
                Assert.NotNull(processId);
                Assert.False(exited.WaitOne(0));
                Assert.True(UserSessionManager.WaitForProcessExit(handle, 10000));
                Assert.True(exited.WaitOne(5000));
            }

            using (SafeProcessHandle missing = UserSessionManager.CreateProcessAsSystem("/no/such/program", out int errorCode, out uint? processId,
                null, false, null, null, false, true, false))
            {
                Assert.True(missing.IsInvalid);
                Assert.NotEqual(0, errorCode);
                Assert.Null(processId);
            }
        }

        [Fact]
        public void DoSafeHandsBackWhatTheCallThrewOrReturned()
        {
            ExecutionResult<int> failed = ExecutionUtils.DoSafe<int>(() => throw new InvalidOperationException("no battery"));
            ExecutionResult<int> done = ExecutionUtils.DoSafe(() => 42);

            Assert.False(failed.IsSuccess);
            Assert.Equal("no battery", failed.Exception.Message);
            Assert.True(done.IsSuccess);
            Assert.Equal(42, done.Data);
        }
    }
}

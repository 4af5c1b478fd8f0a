using System;
using System.Collections.Concurrent;
using System.IO;
using System.Threading;
using Newtonsoft.Json;
using RalleZa.Types;
using RalleZa.Types.FileActions;
using Xunit;

namespace RalleZa.Agent.Tests
{
    /// <summary>
    /// The cloud file actions through the handler as the agent builds it (with its validator), with
    /// a recorder standing for the reporter that sends the pre-check and events to the server. Each
    /// request is the server's argument list: operation id, request JSON, client IP, account id,
    /// browser.
    /// </summary>
    public sealed class FileActionTests : IDisposable
    {
        private readonly string root = Path.Combine(Path.GetTempPath(), "rz-actions-" + Guid.NewGuid().ToString("N"));
        private readonly RecordingEvents events = new RecordingEvents();
        private readonly FileActionHandler handler;

        public FileActionTests()
        {
            Directory.CreateDirectory(Path.Combine(root, "in"));
            File.WriteAllText(Path.Combine(root, "in", "a.txt"), "a");
            File.WriteAllText(Path.Combine(root, "in", "b.txt"), "b");
            handler = new FileActionHandler(new FileActionValidator(), events);
        }

        public void Dispose()
        {
            Directory.Delete(root, true);
        }

        [Fact]
        public void FoldersAreCreatedAndFilesCopiedMovedAndRenamed()
        {
            string input = Path.Combine(root, "in"), output = Path.Combine(root, "out");

            Assert.Equal("ok", Run("create", new { ActionType = "CreateFolder", TargetPath = root, Name = "out" }));
            WaitFor(() => Directory.Exists(output));
            Assert.Equal("ok", Run("copy", new { ActionType = "Copy", SourcePaths = new[] { Path.Combine(input, "a.txt"), Path.Combine(input, "b.txt") }, TargetPath = output, NewNames = new[] { "", "b2.txt" } }));
            WaitFor(() => File.Exists(Path.Combine(output, "b2.txt")));
            Assert.Equal("ok", Run("move", new { ActionType = "Move", SourcePaths = new[] { Path.Combine(input, "a.txt") }, TargetPath = output, NewNames = new[] { "moved.txt" } }));
            WaitFor(() => File.Exists(Path.Combine(output, "moved.txt")));
            Assert.Equal("ok", Run("rename", new { ActionType = "Rename", SourcePath = Path.Combine(input, "b.txt"), NewName = "renamed.txt" }));
            WaitFor(() => File.Exists(Path.Combine(input, "renamed.txt")));

            Assert.Equal(new[] { "a.txt", "b2.txt", "moved.txt" }, Sorted(Directory.GetFiles(output)));
            Assert.Equal(new[] { "renamed.txt" }, Sorted(Directory.GetFiles(input)));
            Assert.Equal("b", File.ReadAllText(Path.Combine(output, "b2.txt")));
        }

        [Fact]
        public void ActionsOnMissingPathsAreRefusedBeforeTheyRun()
        {
            Assert.Equal(FileActionErrorType.SourcePathNotExisted.ToString(),
                Run("copy-missing", new { ActionType = "Copy", SourcePaths = new[] { Path.Combine(root, "in", "missing.txt") }, TargetPath = root }));
            Assert.Equal(FileActionErrorType.ParentFolderNotExist.ToString(),
                Run("create-missing", new { ActionType = "CreateFolder", TargetPath = Path.Combine(root, "missing"), Name = "x" }));
            Assert.False(Directory.Exists(Path.Combine(root, "missing")));
        }

        private string Run(string operation, object request)
        {
            handler.Enqueue(CommandSettings.EncodeArguments(new object[] { operation, JsonConvert.SerializeObject(request), "127.0.0.1", 7, "browser" }));
            return events.Take(operation);
        }

        /// <summary>
        /// An action that passed its pre-check runs after it; only a failure is reported, so its
        /// effect on the disk is what is waited for.
        /// </summary>
        private void WaitFor(Func<bool> done)
        {
            var waited = System.Diagnostics.Stopwatch.StartNew();
            while (!done())
            {
                string failure;
                Assert.False(events.TryFailure(out failure), failure);
                Assert.True(waited.Elapsed < TimeSpan.FromSeconds(30), "the action did not end");
                Thread.Sleep(10);
            }
        }

        private static string[] Sorted(string[] paths)
        {
            Array.Sort(paths, StringComparer.Ordinal);
            return Array.ConvertAll(paths, Path.GetFileName);
        }

        /// <summary>
        /// Keeps the pre-check of each operation ("ok", or the refusal) and any failure of an action.
        /// </summary>
        private sealed class RecordingEvents : IFileActionEvents
        {
            private readonly ConcurrentDictionary<string, string> received = new ConcurrentDictionary<string, string>();
            private readonly ConcurrentQueue<string> failures = new ConcurrentQueue<string>();

            public bool TryFailure(out string failure) => failures.TryDequeue(out failure);

            public string Take(string operation)
            {
                string result;
                var waited = System.Diagnostics.Stopwatch.StartNew();
                while (!received.TryRemove(operation, out result))
                {
                    Assert.True(waited.Elapsed < TimeSpan.FromSeconds(30), "no pre-check for " + operation);
                    Thread.Sleep(10);
                }
                return result;
            }

            public void NotifyError(string operation, bool preCheckSuccess, FileActionErrorType? errorType)
            {
                received[operation] = preCheckSuccess ? "ok" : errorType.ToString();
            }

            public void NotifyEvent(FileActionEvent fileActionEvent)
            {
                failures.Enqueue(fileActionEvent.OperationId + " failed: " + fileActionEvent.ErrorMessage);
            }
        }
    }
}

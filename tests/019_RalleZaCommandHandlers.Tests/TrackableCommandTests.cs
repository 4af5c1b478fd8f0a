using System;
using System.Collections.Concurrent;
using System.Threading;
using Autofac;
using RalleZa.CommandHandlers.Automation;
using RalleZa.CommandHandlers.Commands;
using RalleZa.Types;
using Xunit;

namespace RalleZa.CommandHandlers.Tests
{
    /// <summary>
    /// Trackable commands through the queue the module registers, with the reporter the agent
    /// registers beside it.
    /// </summary>
    public sealed class TrackableCommandTests
    {
        private readonly RecordingReporter reporter = new RecordingReporter();

        [Fact]
        public void QueuedCommandRunsAndItsOutcomeIsRecordedAndReported()
        {
            using (IContainer container = BuildContainer())
            {
                var handler = container.Resolve<ITrackableCommandHandler>();
                Guid id = Guid.NewGuid();
                int runs = 0;

                handler.QueueCommand(id, () => Interlocked.Increment(ref runs));

                Assert.Equal(TrackableCommandHandler.Succeeded, WaitForEnd(handler, id));
                Assert.Equal(1, runs);
                TrackableCommandOutcome outcome = SingleOutcome();
                Assert.Equal(id, outcome.CommandId);
                Assert.True(outcome.Succeeded);
            }
        }

        [Fact]
        public void FailingCommandIsRecordedAsFailedWithItsMessage()
        {
            var handler = new TrackableCommandHandler(reporter);
            Guid id = Guid.NewGuid();

            handler.QueueCommand(id, () => throw new InvalidOperationException("service not found"));

            Assert.Equal("Failed: service not found", WaitForEnd(handler, id));
            TrackableCommandOutcome outcome = SingleOutcome();
            Assert.Equal(id, outcome.CommandId);
            Assert.False(outcome.Succeeded);
            Assert.Equal("service not found", outcome.Message);
            Assert.False(handler.ReportStatus(Guid.NewGuid(), out string unknown));
            Assert.Null(unknown);
        }

        [Fact]
        public void CommandQueuedAgainUnderItsIdRunsOnce()
        {
            var handler = new TrackableCommandHandler(reporter);
            Guid id = Guid.NewGuid();
            var release = new ManualResetEventSlim();
            int runs = 0;

            handler.QueueCommand(id, () => { Interlocked.Increment(ref runs); release.Wait(5000); });
            handler.QueueCommand(id, () => Interlocked.Increment(ref runs));
            release.Set();

            Assert.Equal(TrackableCommandHandler.Succeeded, WaitForEnd(handler, id));
            Thread.Sleep(100);
            Assert.Equal(1, runs);
        }

        [Fact]
        public void StatusUpdateOverridesAndRecentEntriesSurviveThePurge()
        {
            var handler = new TrackableCommandHandler(reporter);
            Guid id = Guid.NewGuid();

            handler.UpdateCommandStatus(id, false, "not forwarded");
            handler.RemoveOldEntries();

            Assert.True(handler.ReportStatus(id, out string status));
            Assert.Equal("Failed: not forwarded", status);
            Assert.Single(reporter.Outcomes);
        }

        [Fact]
        public void RegisteredHandlerBecomesATrackableCommandRunWithTheService()
        {
            var commandHandler = new RecordingCommandHandler();
            var service = new RecordingService();
            using (IContainer container = BuildContainer(builder =>
            {
                builder.RegisterInstance(commandHandler).Keyed<ICommandHandler>(Command.StartService);
                builder.RegisterInstance(service).As<ICommandService>();
            }))
            {
                var request = new TrackableCommandRequest("{\"Id\":\"6f9619ff-8b86-d011-b42d-00cf4fc964ff\",\"Command\":\"StartService\",\"Arguments\":\"Spooler\"}");
                var inner = new Request { Command = request.Command, Arguments = request.Arguments };
                var handler = container.Resolve<ITrackableCommandHandler>();

                Assert.False(CommandHandler.TryGetTrackableCommand(container, new Request { Command = Command.StopService }, request.Id, out _));
                Assert.True(CommandHandler.TryGetTrackableCommand(container, inner, request.Id, out TrackableCommand command));
                handler.QueueCommand(command);

                Assert.Equal(TrackableCommandHandler.Succeeded, WaitForEnd(handler, request.Id));
                Assert.Same(service, commandHandler.Service);
                Assert.Equal("Spooler", commandHandler.Request.Arguments);
            }
        }

        [Fact]
        public void TrackableRequestNamesItsCommandByNameOrNumber()
        {
            var byNumber = new TrackableCommandRequest("{\"Id\":\"6f9619ff-8b86-d011-b42d-00cf4fc964ff\",\"Command\":" + (int)Command.StopService + "}");

            Assert.Equal(Command.StopService, byNumber.Command);
            Assert.Null(byNumber.Arguments);
            Assert.ThrowsAny<Exception>(() => new TrackableCommandRequest("{\"Command\":\"StopService\"}"));
        }

        private IContainer BuildContainer(Action<ContainerBuilder> more = null)
        {
            return TestSettings.BuildContainer(new TestSettings(), builder =>
            {
                builder.RegisterInstance(reporter).As<ITrackableCommandReporter>();
                more?.Invoke(builder);
            });
        }

        /// <summary>
        /// The outcome is reported just after the status is set: it is waited for.
        /// </summary>
        private TrackableCommandOutcome SingleOutcome()
        {
            DateTime end = DateTime.UtcNow.AddSeconds(10);
            while (reporter.Outcomes.IsEmpty && DateTime.UtcNow < end)
            {
                Thread.Sleep(20);
            }
            return Assert.Single(reporter.Outcomes);
        }

        private static string WaitForEnd(ITrackableCommandHandler handler, Guid id)
        {
            DateTime end = DateTime.UtcNow.AddSeconds(10);
            string status;
            while (!handler.ReportStatus(id, out status) || status == TrackableCommandHandler.Queued || status == TrackableCommandHandler.Running)
            {
                if (DateTime.UtcNow > end)
                {
                    break;
                }
                Thread.Sleep(20);
            }
            return status;
        }

        private sealed class RecordingReporter : ITrackableCommandReporter
        {
            public readonly ConcurrentQueue<TrackableCommandOutcome> Outcomes = new ConcurrentQueue<TrackableCommandOutcome>();

            public void SetTrackableCommandOutcome(TrackableCommandOutcome outcome)
            {
                Outcomes.Enqueue(outcome);
            }
        }

        private sealed class RecordingCommandHandler : ICommandHandler
        {
            public Request Request;
            public ICommandService Service;

            public void Handle(Request request, ICommandService service)
            {
                Request = request;
                Service = service;
            }
        }

        private sealed class RecordingService : ICommandService
        {
            public void Trace(Exception ex) { }
            public void Trace(string s) { }
            public void LogRequest(Request re, string s) { }
            public Communication.IServer GetServer() => null;
        }
    }
}

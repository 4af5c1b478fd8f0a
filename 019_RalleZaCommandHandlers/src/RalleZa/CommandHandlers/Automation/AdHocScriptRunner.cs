using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using RalleZa.CommandHandlers.Common.ScriptRunners;
using RalleZa.CommandHandlers.Communication;
using RalleZa.Types;

namespace RalleZa.CommandHandlers.Automation
{
    /// <summary>
    /// Runs the ad-hoc scripts that the server starts, through the script runners, and keeps their
    /// executions by execution id: each can be listed, asked for its result, or stopped. The
    /// result of each execution that ends is handed to the result sender with the account that
    /// started it.
    /// </summary>
    public sealed class AdHocScriptRunner : IDisposable
    {
        /// <summary>How long an ended execution can still be asked about.</summary>
        public static readonly TimeSpan EntryLifetime = TimeSpan.FromHours(24);

        private const string Source = "AdHocScriptRunner";

        private readonly IRuntimeSettings runtimeSettings;
        private readonly Action<AutomationAdHocExecutionResult, int> resultSender;
        private readonly ConcurrentDictionary<string, Entry> executions = new ConcurrentDictionary<string, Entry>();
        private bool disposed;

        /// <summary>
        /// The user server is the one whose task processes hand back the results of the scripts
        /// they ran; the agent passes those on to <see cref="SetRunScriptResult"/>.
        /// </summary>
        public AdHocScriptRunner(IRuntimeSettings runtimeSettings, Action<AutomationAdHocExecutionResult, int> resultSender, IUserServer userServer)
        {
            this.runtimeSettings = runtimeSettings;
            this.resultSender = resultSender ?? throw new ArgumentNullException(nameof(resultSender));
        }

        /// <summary>
        /// Runs the script under the execution id of the parameters and waits for it; its result
        /// is then sent, also when the script could not be run (exit code 1, the error as output)
        /// or was stopped. An execution id that is already known is not run again.
        /// </summary>
        public void RunScript(AutomationAdHocScriptData scriptData, AutomationExecuteAdHocScriptParameters parameters)
        {
            if (disposed)
            {
                throw new ObjectDisposedException(Source);
            }
            if (string.IsNullOrEmpty(parameters?.ExecutionId))
            {
                throw new ArgumentException("The execution has no id.", nameof(parameters));
            }
            RemoveOldEntries();

            var entry = new Entry
            {
                AccountId = parameters.AccountId,
                Execution = new AutomationAdHocExecution
                {
                    ExecutionId = parameters.ExecutionId,
                    State = AutomationAdHocScriptExecutionState.Running,
                    StartTime = DateTime.Now
                }
            };
            if (!executions.TryAdd(parameters.ExecutionId, entry))
            {
                throw new Exception("Ad hoc execution " + parameters.ExecutionId + " was already started.");
            }
            TraceLog.Trace(Source, "Execution " + parameters.ExecutionId + " of script " + parameters.ScriptUUID + " started.", false);

            string output;
            long exitCode;
            bool killed = false;
            try
            {
                var script = new AutomationScriptData { Contents = scriptData.Contents, UUID = parameters.ScriptUUID };
                using (ScriptRunner runner = ScriptRunnerFactory.Create(script, null, runtimeSettings))
                {
                    bool stopRequested;
                    lock (entry)
                    {
                        entry.Runner = runner;
                        stopRequested = entry.StopRequested;
                    }
                    // A stop that came before the runner was set keeps the script from starting.
                    if (stopRequested)
                    {
                        runner.Dispose();
                    }
                    ScriptRunner.ScriptResult result = runner.Run(false);
                    output = result.Output;
                    exitCode = result.ExitCode;
                    killed = runner.Killed;
                }
            }
            catch (Exception ex)
            {
                output = ex.Message;
                exitCode = 1;
            }

            AutomationAdHocExecutionResult executionResult;
            lock (entry)
            {
                entry.Runner = null;
                entry.Execution.State = killed ? AutomationAdHocScriptExecutionState.Stopped : AutomationAdHocScriptExecutionState.Completed;
                entry.Execution.EndTime = DateTime.Now;
                entry.Output = output;
                entry.ExitCode = exitCode;
                executionResult = entry.GetResult();
            }
            TraceLog.Trace(Source, "Execution " + parameters.ExecutionId + " " + executionResult.Execution.State + " with exit code " + exitCode + ".", false);
            resultSender(executionResult, entry.AccountId);
        }

        /// <summary>
        /// Stops the running execution of the parameters' id; its result is sent as Stopped when
        /// the script has ended. An execution that has ended already is left as it is.
        /// </summary>
        public void StopScript(AutomationStopAdHocExecutionParameters parameters)
        {
            if (parameters?.ExecutionId == null || !executions.TryGetValue(parameters.ExecutionId, out Entry entry))
            {
                throw new Exception("Unknown ad hoc execution: " + parameters?.ExecutionId);
            }
            Stop(entry);
        }

        /// <summary>
        /// The executions that run or ended lately, as they are now.
        /// </summary>
        public IEnumerable<AutomationAdHocExecution> GetExecutions()
        {
            return executions.Values.Select(entry =>
            {
                lock (entry)
                {
                    return entry.GetResult().Execution;
                }
            }).ToList();
        }

        /// <summary>
        /// The execution of the id with its output and exit code so far; null for an unknown id.
        /// </summary>
        public AutomationAdHocExecutionResult GetExecutionResult(string executionId)
        {
            if (executionId == null || !executions.TryGetValue(executionId, out Entry entry))
            {
                return null;
            }
            lock (entry)
            {
                return entry.GetResult();
            }
        }

        /// <summary>
        /// Takes the result of an execution that a user task process ran: it is kept and sent with
        /// the execution's account. The result of an unknown execution is dropped.
        /// </summary>
        public void SetRunScriptResult(AutomationAdHocExecutionResult result)
        {
            string executionId = result?.Execution?.ExecutionId;
            if (executionId == null || !executions.TryGetValue(executionId, out Entry entry))
            {
                TraceLog.Trace(Source, "Result of unknown execution " + executionId + " dropped.", false);
                return;
            }
            AutomationAdHocExecutionResult executionResult;
            lock (entry)
            {
                entry.Execution.State = result.Execution.State;
                entry.Execution.EndTime = result.Execution.EndTime;
                entry.Output = result.ScriptOutput;
                entry.ExitCode = result.ScriptExitCode;
                executionResult = entry.GetResult();
            }
            resultSender(executionResult, entry.AccountId);
        }

        /// <summary>
        /// Stops every running execution; no more scripts are run.
        /// </summary>
        public void Dispose()
        {
            disposed = true;
            foreach (Entry entry in executions.Values)
            {
                Stop(entry);
            }
        }

        private static void Stop(Entry entry)
        {
            ScriptRunner runner;
            lock (entry)
            {
                if (entry.Execution.State != AutomationAdHocScriptExecutionState.Running)
                {
                    return;
                }
                entry.StopRequested = true;
                runner = entry.Runner;
            }
            // Disposing the runner ends its script, or keeps it from starting.
            runner?.Dispose();
        }

        private void RemoveOldEntries()
        {
            DateTime oldest = DateTime.Now - EntryLifetime;
            foreach (KeyValuePair<string, Entry> pair in executions.ToList())
            {
                lock (pair.Value)
                {
                    if (pair.Value.Execution.EndTime < oldest)
                    {
                        executions.TryRemove(pair.Key, out _);
                    }
                }
            }
        }

        /// <summary>
        /// An execution with what it gave and the account it is sent to; guarded by itself.
        /// </summary>
        private sealed class Entry
        {
            public int AccountId;
            public AutomationAdHocExecution Execution;
            public string Output;
            public long ExitCode;
            public ScriptRunner Runner;
            public bool StopRequested;

            /// <summary>
            /// A copy, so that what is sent does not change while it is sent.
            /// </summary>
            public AutomationAdHocExecutionResult GetResult()
            {
                return new AutomationAdHocExecutionResult
                {
                    Execution = new AutomationAdHocExecution
                    {
                        ExecutionId = Execution.ExecutionId,
                        State = Execution.State,
                        StartTime = Execution.StartTime,
                        EndTime = Execution.EndTime
                    },
                    ScriptExitCode = ExitCode,
                    ScriptOutput = Output
                };
            }
        }
    }
}

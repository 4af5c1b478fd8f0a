using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using RalleZa.CommandHandlers.Common.ScriptRunners;
using RalleZa.Types;
using static RalleZa.Types.TraceLog;

/// <summary>
/// Manages the asynchronous execution and tracking of automation task progress within the PCMonitor system.
/// Provides mechanisms to run automation scripts concurrently, track their progress, collect output and results,
/// and send progress updates at regular intervals.
/// </summary>
public sealed partial class AutomationTaskManager : IDisposable
{
    /// <summary>
    /// Called from the timer thread to send one progress item and return the server response.
    /// </summary>
    private readonly Func<AutomationTaskProgress, AutomationSetTaskProgressResponse> progressSender;
    private readonly ConcurrentDictionary<string, TaskContext> runningTasks;
    /// <summary>
    /// Guarded by progressLock; written by script threads and read or pruned by cancel, listing and
    /// the timer.
    /// </summary>
    private readonly List<AutomationTaskProgress> pendingProgress;
    private readonly System.Timers.Timer progressTimer;
    private bool stopping;
    private bool disposed;
    private int retryCount;
    private readonly object progressLock = new object();

    /// <summary>
    /// Initializes a new instance of the <see cref="AutomationTaskManager" /> class.
    /// </summary>
    /// <param name="setProgressResultSender">
    /// The function to send a task progress to the server, and check the response.
    /// </param>
    public AutomationTaskManager(Func<AutomationTaskProgress, AutomationSetTaskProgressResponse> setProgressResultSender)
    {
        if (setProgressResultSender == null)
        {
            throw new ArgumentNullException("setProgressResultSender", "setProgressResultSender cannot be null.");
        }

        progressSender = setProgressResultSender;
        runningTasks = new ConcurrentDictionary<string, TaskContext>();
        pendingProgress = new List<AutomationTaskProgress>();
        // Ticks every 5 seconds (5000 ms); it is started by the first queued progress and stopped
        // on dispose.
        progressTimer = new System.Timers.Timer(TimeSpan.FromSeconds(5).TotalMilliseconds);
        progressTimer.Elapsed += OnTimerElapsed;
    }

    /// <summary>
    /// Runs a set of automation scripts in a background thread.
    /// </summary>
    /// <param name="taskSerial">
    /// The task serial number, used to uniquely identify a task execution.
    /// </param>
    /// <param name="taskData">
    /// The automation task data, containing the scripts to be executed.
    /// </param>
    public void StartTask(AutomationTaskSerialNumber taskSerial, AutomationTaskData taskData)
    {
        if (disposed)
        {
            throw new ObjectDisposedException("AutomationRunner");
        }

        if (taskSerial == null)
        {
            throw new ArgumentNullException("taskSerial", "taskSerial cannot be null.");
        }

        if (taskData == null)
        {
            throw new ArgumentNullException("taskData", "taskData cannot be null.");
        }

        // The key is "TaskId-TaskExecutionId", so the same task with a new execution id can run
        // alongside the old one.
        var key = (GetTaskKey(taskSerial));
        // Check and insert are separate steps, so two concurrent starts with one key can both pass
        // this check.
        if (runningTasks.ContainsKey(key))
        {
            throw new Exception(taskSerial + " was already running.");
        }

        var context = new TaskContext()
        {
            TaskSerial = taskSerial,
            TaskData = taskData,
        };

        // A dedicated background thread per task, so a running script cannot keep the process
        // alive, and so it can be aborted on cancel.
        var thread = new System.Threading.Thread(new ParameterizedThreadStart(RunTask));
        thread.Name = "Automation Task [" + key;
        thread.IsBackground = true;
        thread.Priority = System.Threading.ThreadPriority.BelowNormal;
        context.Thread = thread;
        // Registered before the thread starts, so RunTask's finally block always finds and removes
        // this entry.
        runningTasks[key] = context;
        thread.Start(context);
    }

    /// <summary>
    /// Used to stop running a task. Queued outputs pending transmit, if any still, will be
    /// removed as well.
    /// </summary>
    /// <param name="taskSerial">
    /// The task serial number, used to uniquely identify a task instance.
    /// </param>
    public void CancelTask(AutomationTaskSerialNumber taskSerial)
    {
        if (disposed)
        {
            throw new ObjectDisposedException("AutomationRunner");
        }

        if (taskSerial == null)
        {
            throw new ArgumentNullException("taskSerial", "taskSerial cannot be null.");
        }

        var key = (GetTaskKey(taskSerial));
        TaskContext context;
        // TryRemove alone decides; if the thread removes the entry first, the context is not
        // disposed here.
        if (runningTasks.ContainsKey(key) &&
            runningTasks.TryRemove(key, out context))
        {
            // Stop the task's thread and its script runner.
            context.Dispose();
        }

        // Remove progress objects waiting to be sent in the queue.
        try
        {

            // Runs even when the task was not running, so results a finished task has already
            // queued are dropped too.
            lock (progressLock)
            {
                var toRemove = new List<AutomationTaskProgress>();
                foreach (var progress in pendingProgress)
                {
                    if (progress != null &&
                        progress.TaskSerial != null &&
                        progress.TaskSerial.TaskId == taskSerial.TaskId &&
                        progress.TaskSerial.TaskExecutionId == taskSerial.TaskExecutionId)
                    {
                        toRemove.Add(progress);
                    }
                }

                // Removed in a second pass, because a List cannot be modified while it is being
                // enumerated.
                foreach (var progress in toRemove)
                {
                    pendingProgress.Remove(progress);
                }
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Gets the serial number of currently running tasks.
    /// </summary>
    /// <returns>
    /// The list of serial number of currently running tasks.
    /// </returns>
    public IList<AutomationTaskSerialNumber> GetActiveSerials()
    {
        var serials = new List<AutomationTaskSerialNumber>();
        try
        {
            // Enumerating a ConcurrentDictionary while other threads change it does not throw; it
            // may just miss or include entries that are changing.
            foreach (var context in runningTasks.Values)
            {
                if (context != null && context.TaskSerial != null)
                {
                    serials.Add(context.TaskSerial);
                }
            }

            lock (progressLock)
            {
                // Tasks that have finished but whose progress is still queued count as active too;
                // a serial already in the list is skipped through its own equality check.
                foreach (var serial in pendingProgress.Select(progress => progress.TaskSerial))
                {
                    if (serial != null && !serials.Contains(serial))
                    {
                        serials.Add(serial);
                    }
                }
            }
        }
        catch (Exception ex)
        {
            WriteTrace(ex.ToString());
        }

        return serials;
    }

    /// <inheritdoc />
    public void Dispose()
    {
        // Flags are set before the timer stops, so running threads do not start the timer again.
        disposed = true;
        stopping = true;

        progressTimer.Stop();
        foreach (var entry in runningTasks)
        {
            try
            {
                entry.Value.Dispose();
            }
            catch
            {
            }
        }

        runningTasks.Clear();
    }

    /// <summary>
    /// Sets the value of a variable of the script that a task is running now.
    /// </summary>
    /// <param name="taskSerial">
    /// The task serial number, used to uniquely identify a task instance.
    /// </param>
    /// <param name="variableName">
    /// The variable name, to set the value for.
    /// </param>
    /// <param name="value">
    /// The variable value.
    /// </param>
    /// <returns>
    /// Returns true on success, i.e., if the task serial is running now and it takes a variable
    /// with the given name. Otherwise, returns false.
    /// </returns>
    public bool SetScriptVariable(AutomationTaskSerialNumber taskSerial, string variableName, string value)
    {
        if (taskSerial == null)
        {
            throw new ArgumentNullException("taskSerial", "taskSerial cannot be null.");
        }

        var name = variableName;
        if (string.IsNullOrWhiteSpace(name))
        {
            throw new ArgumentNullException("variableName", "variableName cannot be null nor empty.");
        }
        TaskContext context;
        if (!runningTasks.TryGetValue(GetTaskKey(taskSerial), out context) ||
            context?.VariableOutputs == null)
        {
            return false;
        }

        // Names match without regard to case; CurrentScript is read after the null check on
        // VariableOutputs, so it can already be null if the script ends between the two reads.
        var variable = context.CurrentScript.Variables?.FirstOrDefault(definition => string.Equals(definition.Name, name, StringComparison.InvariantCultureIgnoreCase));
        if (variable == null)
        {
            return false;
        }

        WriteTrace(string.Format("[{0}] <{1}>::SetVariable(): {2} (================= {3})", taskSerial, context.ScriptRunner.ScriptUUID, name, value));
        // Stored by variable id, so a later set for the same variable replaces the earlier value;
        // it is sent with that script's progress.
        context.VariableOutputs[variable.Id] = new AutomationScriptVariableOutput
        {
            Id = variable.Id,
            Name = variable.Name,
            Value = value,
            DataType = variable.DataType,
        };

        return true;
    }
    /// <summary>
    /// Exception type kept private to the manager.
    /// </summary>
    private sealed class AutomationTaskException : Exception
    {
        public AutomationTaskException()
            : base()
        {
        }

        public AutomationTaskException(string message)
            : base(message)
        {
        }

        public AutomationTaskException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// State shared between a task thread and the callers; the script fields are set only while a
    /// script runs and are null between scripts.
    /// </summary>
    private sealed class TaskContext : IDisposable
    {
        public AutomationTaskSerialNumber TaskSerial;
        public AutomationTaskData TaskData;
        public System.Threading.Thread Thread;
        public ScriptRunner ScriptRunner;
        public AutomationScriptData CurrentScript;
        public Dictionary<long, AutomationScriptVariableOutput> VariableOutputs;

        public void Dispose()
        {
            if (Thread != null)
            {
                // Abort is called only when the thread is not marked Running or is blocked in a
                // wait, sleep or join.
                if ((Thread.ThreadState & System.Threading.ThreadState.Running) == 0 ||
                    (Thread.ThreadState & System.Threading.ThreadState.WaitSleepJoin) == System.Threading.ThreadState.WaitSleepJoin)
                {
                    try
                    {
                        Thread.Abort();
                    }
                    catch
                    {
                    }
                }
            }

            if (ScriptRunner != null)
            {
                try
                {
                    ScriptRunner.Dispose();
                }
                catch
                {
                }
            }
        }
    }

    /// <summary>
    /// Thread body: runs scripts in order and queues one progress item per script, stopping early
    /// on the end rules below.
    /// </summary>
    private void RunTask(object state)
    {
        var context = (TaskContext)state;
        if (context == null ||
            context.TaskSerial == null)
        {
            return;
        }

        var key = GetTaskKey(context.TaskSerial);
        WriteTrace(context.TaskSerial + " started.");

        try
        {
            for (var index = 0; index < context.TaskData.Scripts.Count; index++)
            {
                var script = context.TaskData.Scripts[index];
                // A null entry sends no progress; if it is the last entry, no item is ever marked
                // as ending the task.
                if (script == null)
                {
                    continue;
                }

                WriteTrace(string.Format("[{0}] <{1}:{2}:{3}> {4} Started", context.TaskSerial, script.Sequence + 1 /* 1-based */, script.Name, script.UUID, script.Contents.Type.Name));
                WriteTrace(string.Format("[{0}] <{1}:{2}:{3}> ScriptRunner -------------------------------------- {0} {1}({2}) {3} Started", context.TaskSerial, script.Sequence + 1 /* 1-based */, script.Name, script.UUID));
                WriteTrace(script.Contents.Text);
                WriteTrace(string.Format(StringResolver.GetString(-3827290), context.TaskSerial, script.Sequence + 1 /* 1-based */, script.Name, script.UUID));

                string output;
                long exitCode;
                var killed = false;

                var startTime = DateTime.Now;

                var variableOutputs = new Dictionary<long, AutomationScriptVariableOutput>();

                try
                {
                    using (var runner = RalleZa.CommandHandlers.Common.ScriptRunners.ScriptRunnerFactory.Create(
                        script, context.TaskSerial.Serialize(), new RuntimeSettingsAdapter()))
                    {
                        context.ScriptRunner = runner;
                        context.VariableOutputs = variableOutputs;
                        context.CurrentScript = script;

                        // A null runner is reported as a cancel, and becomes exit code 1 with this
                        // message as output.
                        if (runner == null)
                        {
                            throw new Exception(string.Format("The task [{0}] is being cancelled while running {1}({2}).", context.TaskSerial, script.Sequence + 1, script.Name, script.UUID));
                        }

                        var result = runner.Run(false);
                        if (result == null)
                        {
                            throw new Exception(string.Format("Internal error occurred while running for the task [{0}] while running {1}({2}).", context.TaskSerial, script.Sequence + 1, script.Name, script.UUID));
                        }

                        output = result.Output;
                        exitCode = result.ExitCode;
                        // Killed stops the task after this script, whatever ContinueOnError says.
                        killed = runner.Killed;
                        if (killed)
                        {
                            output = output + Environment.NewLine + "Stopped after " + ELLEDEX.Framework.Utils.DateTimeString.ToSimpleDayMinuteHourSecondString((int)(DateTime.Now - startTime).TotalSeconds) + ".";
                        }

                        // Cleared inside the using block, so SetScriptVariable stops finding this
                        // script before the runner is disposed; on an exception they stay set
                        // until the next script.
                        context.CurrentScript = null;
                        context.ScriptRunner = null;
                        context.VariableOutputs = null;
                    }
                }
                catch (Exception ex)
                {
                    // Any failure becomes that script's output with exit code 1, and the task goes
                    // on only if ContinueOnError allows.
                    output = ex.Message;
                    exitCode = 1;
                }

                var endTime = DateTime.Now;

                WriteTrace(string.Format("[{0}] <{1}:{2}:{3}> ScriptRunner -------------------------------------- {0} {1}({2}) {3} Completed", context.TaskSerial, script.Sequence + 1 /* 1-based */, script.Name, script.UUID));
                WriteTrace(string.Format("[{0}] <{1}:{2}:{3}> ScriptOutput -------------------------------------- {0} {1}({2}) {3}", context.TaskSerial, script.Sequence + 1 /* 1-based */, script.Name, script.UUID));
                WriteTrace(output);
                WriteTrace(string.Format("[{0}] <{1}:{2}:{3}> ScriptOutput -------------------------------------- {0} {1}({2}) {3}", context.TaskSerial, script.Sequence + 1 /* 1-based */, script.Name, script.UUID));

                WriteTrace(string.Format("[{0}] <{1}:{2}:{3}> ScriptExitCode: ========================== Completed with Exit Code = {4}", context.TaskSerial, script.Sequence + 1 /* 1-based */, script.Name, script.UUID, exitCode));

                // The byte limit keeps the end of the output; the beginning is dropped.
                var trimmedOutput = TrimToByteLength(output, context.TaskData.MaximumOutputInBytes);

                // The task ends on a failing script when ContinueOnError is false, on the last
                // script, or when the runner was killed.
                var taskEnded = (context.TaskData.ContinueOnError == false && exitCode != 0) ||
                    index == context.TaskData.Scripts.Count - 1 ||
                    killed;

                var progress = new AutomationTaskProgress();
                progress.TaskSerial = context.TaskSerial;
                progress.ScriptUUID = script.UUID;

                // Set it to -1, if we stopped the task ourselves.
                progress.ScriptExitCode = exitCode == 0 && killed ? -1 : exitCode;
                // Lengths are compared in chars; trimming always drops at least one char, so a
                // change in length means output was cut.
                if (trimmedOutput != null && trimmedOutput.Length != output.Length)
                {
                    progress.ScriptOutput = trimmedOutput;
                    progress.ScriptOutputTrimmed = true;
                }
                else
                {
                    progress.ScriptOutput = output;
                }

                progress.ScriptSequence = script.Sequence;

                progress.ScriptProgress = "ram.scriptExecDur: " + ELLEDEX.Framework.Utils.DateTimeString.ToSimpleDayMinuteHourSecondString((int)(endTime - startTime).TotalSeconds);
                progress.TaskEnded = taskEnded;
                progress.VariableOutputs = variableOutputs.Values.ToList();

                lock (progressLock)
                {
                    pendingProgress.Add(progress);
                }

                // Enabled and stopping are read without the lock, so Start can be called twice;
                // calling Start on a running timer does nothing.
                if (!progressTimer.Enabled && !stopping)
                {
                    progressTimer.Start();
                }

                if (taskEnded)
                {
                    return;
                }
            }
        }
        finally
        {
            WriteTrace(context.TaskSerial + " has completed.");
            // Always runs, also on a thread abort, so the key is freed and the same serial can be
            // started again.
            if (runningTasks.ContainsKey(key))
            {
                TaskContext removed;
                runningTasks.TryRemove(key, out removed);
            }
        }
    }

    /// <summary>
    /// Generate key using task id and execution id.
    /// </summary>
    /// <param name="taskSerial">
    /// The task serial number, used to uniquely identify a task instance.
    /// </param>
    /// <returns>
    /// The returning key.
    /// </returns>
    private static string GetTaskKey(AutomationTaskSerialNumber taskSerial)
    {
        if (taskSerial == null)
        {
            throw new ArgumentNullException("taskSerial", "taskSerial cannot be null.");
        }

        return taskSerial.TaskId + "-" + taskSerial.TaskExecutionId;
    }

    /// <summary>
    /// Trims the specified string <paramref name="s"/> to fit within a specified maximum byte
    /// length <paramref name="maxBytes"/> when encoded using UTF-8.
    /// </summary>
    /// <param name="s">
    /// The input string to be trimmed.
    /// </param>
    /// <param name="maxBytes">
    /// The maximum byte length after trimming.
    /// </param>
    /// <returns>
    /// The trimmed string, which will have a UTF-8 encoded byte length that does not exceed
    /// <paramref name="maxBytes"/>.
    /// </returns>
    private static string TrimToByteLength(string s, long maxBytes)
    {
        var totalBytes = 0L;
        for (var index = s.Length - 1; index >= 0; index--)
        {
            var character = s[index];

            // Determine the byte count of the current character in UTF-8.
            var extraChars = 0;
            int byteCount;
            if (character <= 0x7F)
            {
                // Single-byte character.
                byteCount = 1;
            }
            else if (character <= 0x07FF)
            {
                // Two-byte character.
                byteCount = 2;
            }
            else if (character <= 0xD7FF)
            {
                // Most of the three-byte (CJK, etc.) and higher-byte characters.
                byteCount = 3;
            }
            else if (character <= 0xDFFF)
            {
                // Surrogate(high + low), which maps to 4-byte character.
                byteCount = 4;
                extraChars = 1;
            }
            else
            {
                // 3-byte code.
                byteCount = 3;
            }

            // Example: "aé" with maxBytes 2; "é" counts 2 bytes, then "a" would reach 3, so "é" is
            // returned.
            if (totalBytes + byteCount > maxBytes)
            {
                // Too long a string. Return the remaining part.
                return s.Substring(index + 1, s.Length - index - 1);
            }
            else
            {
                totalBytes += byteCount;
            }

            index -= extraChars;
        }

        return s;
    }

    private static void WriteTrace(string message)
    {
        // All output goes to the "PCMonitorOutput" trace category.
        RalleZa.Types.TraceLog.Trace("PCMonitorOutput", message, false);
    }
}

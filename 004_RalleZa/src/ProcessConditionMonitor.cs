/*
 * Checks in the background whether processes named by conditions are hung, session by session, and
 * raises a callback once a condition reads hung four times in a row. CheckProcessConditions starts
 * at most one background run at a time. A run first groups the conditions by the sessions where
 * matching processes appear in a supplied snapshot. Statuses are then listed in-process for the
 * current session, or through the injected invoker with a 15 second limit. A hang counter per
 * condition hash lasts across runs and resets when the process responds again. Owner names from
 * WMI are cached per process id.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Management;
using System.Threading;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using ELLEDEX.Framework.Utils;
using RalleZa.Common;
using RalleZa.Types;

public sealed class ProcessConditionMonitor
{
  /// <summary>
  /// Lists statuses for sessions that ListProcesses does not handle. It is run through BeginInvoke
  /// and waited on for at most 15 seconds.
  /// </summary>
  private readonly Func<int, ICollection<ProcessCondition>, ICollection<ProcessStatus>> _listProcessesInvoker;
  /// <summary>
  /// Owner names keyed by process id. They are read and written under a lock on this Lazy object
  /// and are not removed anywhere in this class.
  /// </summary>
  private readonly Lazy<Dictionary<int, string>> _cachedUserIds = new Lazy<Dictionary<int, string>>();
  /// <summary>
  /// Consecutive hung readings per condition hash. They are touched only by the background run,
  /// which cannot overlap itself because of _isRunning.
  /// </summary>
  private readonly Lazy<Dictionary<string, int>> _processWarningCount = new Lazy<Dictionary<string, int>>();
  /// <summary>
  /// Guards the check-and-set of _isRunning, so two callers cannot both start a run.
  /// </summary>
  private readonly object _locker = new object();
  /// <summary>
  /// Multicast callback list. AddHangedHandler and RemoveHangedHandler replace it without a lock,
  /// and SendNotification reads it.
  /// </summary>
  private ProcessConditionMonitor.ProcessHangedHandler _statusCallback;
  /// <summary>
  /// True from the moment a run is started until its finally block clears it.
  /// </summary>
  private bool _isRunning;

  public ProcessConditionMonitor(
    Func<int, ICollection<ProcessCondition>, ICollection<ProcessStatus>> listProcessesInvoker)
  {
    // A null invoker is rejected up front, since runs for other sessions depend on it.
    this._listProcessesInvoker = listProcessesInvoker != null ? listProcessesInvoker : throw new ArgumentNullException(nameof (listProcessesInvoker), StringResolver.GetString(-3862149));
  }

  /// <summary>
  /// Compare-and-swap loop. It combines the new handler with the current delegate and retries if
  /// another thread replaced _statusCallback in between, so concurrent adds are not lost.
  /// </summary>
  public void AddHangedHandler(ProcessConditionMonitor.ProcessHangedHandler notificationsCallback)
  {
    ProcessConditionMonitor.ProcessHangedHandler statusCallback1 = this._statusCallback;
    ProcessConditionMonitor.ProcessHangedHandler statusCallback2;
    do
    {
      statusCallback2 = statusCallback1;
      ProcessConditionMonitor.ProcessHangedHandler statusCallback3 = (ProcessConditionMonitor.ProcessHangedHandler) Delegate.Combine((Delegate) statusCallback2, (Delegate) notificationsCallback);
      statusCallback1 = Interlocked.CompareExchange<ProcessConditionMonitor.ProcessHangedHandler>(ref this._statusCallback, statusCallback3, statusCallback2);
    }
    while (statusCallback1 != statusCallback2);
  }

  /// <summary>
  /// Same retry loop as AddHangedHandler. Removing a handler that was never added leaves the
  /// delegate unchanged.
  /// </summary>
  public void RemoveHangedHandler(ProcessConditionMonitor.ProcessHangedHandler notificationsCallback)
  {
    ProcessConditionMonitor.ProcessHangedHandler statusCallback1 = this._statusCallback;
    ProcessConditionMonitor.ProcessHangedHandler statusCallback2;
    do
    {
      statusCallback2 = statusCallback1;
      ProcessConditionMonitor.ProcessHangedHandler statusCallback3 = (ProcessConditionMonitor.ProcessHangedHandler) Delegate.Remove((Delegate) statusCallback2, (Delegate) notificationsCallback);
      statusCallback1 = Interlocked.CompareExchange<ProcessConditionMonitor.ProcessHangedHandler>(ref this._statusCallback, statusCallback3, statusCallback2);
    }
    while (statusCallback1 != statusCallback2);
  }

  /// <summary>
  /// Returns at once. A call made while a run is active is dropped rather than queued, and the
  /// conditions and snapshot travel to the task as a tuple state object.
  /// </summary>
  public void CheckProcessConditions(ICollection<ProcessCondition> conditions, RunningProcesses runningProcesses)
  {
    lock (this._locker)
    {
      if (this._isRunning)
        return;
      this._isRunning = true;
      // The started task is neither stored nor awaited. Every exception inside is caught and
      // traced instead.
      Task.Factory.StartNew((Action<object>) (data =>
      {
        try
        {
          Tuple<ICollection<ProcessCondition>, RunningProcesses> tuple = data as Tuple<ICollection<ProcessCondition>, RunningProcesses>;
          if (tuple == null)
          {
            this.LogMessageAndErrorStatus("data was not recognized.", true);
          }
          else
          {
            ICollection<ProcessCondition> processConditions = tuple.Item1;
            RunningProcesses runningProcesses1 = tuple.Item2;
            if (processConditions == null || runningProcesses1 == null || runningProcesses1.Processes == null)
            {
              // The message names processConditions only when it is null and otherwise names
              // runningProcesses.Processes, even when runningProcesses itself was null.
              this.LogMessageAndErrorStatus(string.Format("{0} was null.", processConditions == null ? (object) "processConditions" : (object) "runningProcesses.Processes"), true);
            }
            else
            {
              // With no conditions there is nothing to check. The finally block still clears
              // _isRunning.
              if (processConditions.Count == 0)
                return;
              if (runningProcesses1.Processes.Count == 0)
              {
                this.LogMessageAndErrorStatus("WMI query for running processes returned 0 processes.", true);
              }
              else
              {
                // A session in which no snapshot process matches a condition gets no key, so
                // nothing is checked for it.
                Dictionary<int, ICollection<ProcessCondition>> sessionConditionsMapping = ProcessConditionMonitor.CreateSessionConditionsMapping(processConditions, runningProcesses1.Processes);
                int currentProcessSession = Process.GetCurrentProcess().SessionId;
                foreach (int num in sessionConditionsMapping.Keys)
                {
                  try
                  {
                    ICollection<ProcessStatus> processStatuses;
                    // The current session is listed in-process, except on pre-Vista systems, where
                    // every session goes through the invoker.
                    if (num == currentProcessSession && !WinUtils.IsPreVistaOS())
                    {
                      processStatuses = this.ListProcesses(sessionConditionsMapping[num], num);
                    }
                    else
                    {
                      IAsyncResult asyncResult = this._listProcessesInvoker.BeginInvoke(num, sessionConditionsMapping[num], (AsyncCallback) null, (object) null);
                      // If the invocation takes longer than 15 seconds, the exception thrown here
                      // is caught below. Only this session is skipped, and EndInvoke is not called
                      // for it.
                      if (!asyncResult.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(15.0)))
                        throw new Exception(string.Format("Failed to wait for remote process listing updated to return in {0} seconds.", (object) 15));
                      processStatuses = this._listProcessesInvoker.EndInvoke(asyncResult);
                    }
                    if (processStatuses != null)
                    {
                      foreach (ProcessStatus processStatus in (IEnumerable<ProcessStatus>) processStatuses)
                      {
                        if (processStatus != null)
                        {
                          // Counters are keyed by condition hash, so conditions with equal hashes
                          // share one count across all sessions.
                          string hash = processStatus.Condition.GetHash();
                          int num1 = 0;
                          if (this._processWarningCount.Value.ContainsKey(hash))
                            num1 = this._processWarningCount.Value[hash];
                          if (processStatus.IsHanged)
                          {
                            // Readings 1 to 3 are only traced, and the fourth and every later hung
                            // reading notifies. For example, four hung runs in a row trace "1 of
                            // 4" to "3 of 4" and then notify, and a fifth run notifies again.
                            if (++num1 >= 4)
                              this.SendNotification(processStatus);
                            else
                              this.LogMessageAndErrorStatus(string.Format("{0} of 4. Application {1} is hanged.", (object) num1, (object) processStatus.Condition.ProcessName), true);
                            this._processWarningCount.Value[hash] = num1;
                          }
                          else if (num1 > 0)
                          {
                            this.LogMessageAndErrorStatus(string.Format("Application {0} is no longer hanged.", (object) processStatus.Condition.ProcessName), true);
                            this._processWarningCount.Value[hash] = 0;
                          }
                        }
                      }
                    }
                  }
                  catch (Exception ex)
                  {
                    // A failure in one session is traced, and the loop goes on to the next
                    // session.
                    this.LogMessageAndErrorStatus(string.Format("Unable to list process in the current process session: {0}", (object) ex.Message), false);
                  }
                }
              }
            }
          }
        }
        catch (Exception ex)
        {
          this.LogMessageAndErrorStatus(string.Format("Unable to list processes on the specified server: {0}", (object) ex.Message), false);
        }
        finally
        {
          // Runs on every exit path, including the early return for empty conditions, so the next
          // call can start a fresh run.
          this._isRunning = false;
        }
      }), (object) new Tuple<ICollection<ProcessCondition>, RunningProcesses>(conditions, runningProcesses));
    }
  }

  /// <summary>
  /// Builds one status per non-null condition. It looks up processes by name in the given session
  /// and marks the status hung when any of them is not responding.
  /// </summary>
  private ICollection<ProcessStatus> ListProcesses(ICollection<ProcessCondition> conditions, int sessionId)
  {
    int sessionId1 = sessionId;
    List<ProcessStatus> processStatusList = new List<ProcessStatus>();
    if (conditions == null)
      return (ICollection<ProcessStatus>) processStatusList;
    foreach (ProcessCondition condition in (IEnumerable<ProcessCondition>) conditions)
    {
      if (condition != null)
      {
        string processName = condition.ProcessName;
        // Cuts the name at its first dot before the lookup by name. For example, "app.exe" becomes
        // "app", and "my.app.exe" becomes "my".
        if (processName.Contains("."))
        {
          int length = processName.IndexOf('.');
          if (length != -1)
            processName = processName.Remove(length);
        }
        // Where is lazy, so the session filter is applied while the loop below iterates. Processes
        // in other sessions are never examined.
        IEnumerable<Process> processesByName = ((IEnumerable<Process>) Process.GetProcessesByName(processName)).Where<Process>((Func<Process, bool>) (process => process.SessionId == sessionId1));
        // A condition with no matching process still yields a status, which is not hung and has no
        // path or user.
        ProcessStatus processStatus = new ProcessStatus()
        {
          Condition = condition
        };
        foreach (Process process in processesByName)
        {
          try
          {
            // Path and user are taken from the first instance that yields them. An exception while
            // reading them is swallowed, and the next instance is tried.
            if (string.IsNullOrWhiteSpace(processStatus.FilePath))
            {
              try
              {
                if (process.MainModule != null)
                  processStatus.FilePath = IOOperations.ExtractPath(process.MainModule.FileName);
              }
              catch (Exception ex)
              {
              }
            }
            if (string.IsNullOrWhiteSpace(processStatus.Username))
            {
              try
              {
                if (process.StartInfo != null)
                  processStatus.Username = this.GetUserId(process.Id);
              }
              catch
              {
              }
            }
            // Refresh discards cached process data so Responding is current. The first
            // non-responding instance marks the status hung and ends the scan.
            process.Refresh();
            if (!process.Responding)
            {
              processStatus.IsHanged = true;
              break;
            }
          }
          catch (Exception ex)
          {
            // The failure of one instance is traced with the full exception, and the scan
            // continues with the next instance.
            this.LogMessageAndErrorStatus(string.Format("Unable to list process {0}{{PID: {1}}} on session {2}{{{3}}}.", (object) condition.ProcessName, (object) process.Id, (object) sessionId1, (object) ex), false);
          }
        }
        processStatusList.Add(processStatus);
      }
    }
    return (ICollection<ProcessStatus>) processStatusList;
  }

  /// <summary>
  /// Returns the process owner as "domain\name" through WMI GetOwner, or "unknown". Either result
  /// is cached per process id.
  /// </summary>
  private string GetUserId(int processId)
  {
    // The lock covers only the cache lookup and the write below, not the WMI query, so two threads
    // can query the same id and the later write wins.
    lock (this._cachedUserIds)
    {
      if (this._cachedUserIds.Value.ContainsKey(processId))
        return this._cachedUserIds.Value[processId];
    }
    string queryString = "SELECT Handle FROM Win32_Process WHERE ProcessId=" + processId.ToString();
    string userId = "unknown";
    Action action = (Action) (() =>
    {
      using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(queryString))
      {
        using (ManagementObjectCollection managementObjects = searcher.Get())
        {
          try
          {
            foreach (ManagementObject managementObject in managementObjects)
            {
              using (managementObject)
              {
                object[] objArray = new object[2]
                {
                  (object) string.Empty,
                  (object) string.Empty
                };
                // GetOwner returns 0 on success and fills the array with the user name first and
                // then the domain, which are joined here as domain, backslash, user.
                if (Convert.ToInt32(managementObject.InvokeMethod("GetOwner", objArray)) == 0)
                {
                  userId = objArray[1]?.ToString() + "\\" + objArray[0]?.ToString();
                  break;
                }
              }
            }
          }
          catch
          {
          }
        }
      }
    });
    // The result of the wait is ignored. If the query does not finish within 15 seconds, the value
    // cached and returned is whatever userId holds at that moment, usually "unknown".
    IAsyncResult asyncResult = action.BeginInvoke((AsyncCallback) null, (object) null);
    asyncResult.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(15.0));
    lock (this._cachedUserIds)
      this._cachedUserIds.Value[processId] = userId;
    return userId;
  }

  private void SendNotification(ProcessStatus processStatus)
  {
    if (processStatus == null)
      return;
    // The local copy keeps a concurrent removal from clearing the delegate between the null check
    // and the call.
    ProcessConditionMonitor.ProcessHangedHandler statusCallback = this._statusCallback;
    if (statusCallback == null)
      return;
    statusCallback(processStatus);
  }

  private void LogMessageAndErrorStatus(string message, bool trace = true)
  {
    // Every message goes to TraceLog under one fixed source name. Callers pass false for caught
    // exceptions and true otherwise.
    TraceLog.Trace("ProcessMonitorManager", message, trace);
  }

  /// <summary>
  /// Maps each session id to the distinct conditions whose ProcessName exactly equals a snapshot
  /// process's FileName in that session. For example, "app.exe" running in sessions 1 and 2 puts
  /// its condition under both keys.
  /// </summary>
  private static Dictionary<int, ICollection<ProcessCondition>> CreateSessionConditionsMapping(
    IEnumerable<ProcessCondition> conditions,
    ICollection<RunningProcess> runningProcesses)
  {
    Dictionary<int, ICollection<ProcessCondition>> conditionsMapping = new Dictionary<int, ICollection<ProcessCondition>>();
    foreach (ProcessCondition condition in conditions)
    {
      if (condition != null)
      {
        IEnumerable<int> ints = runningProcesses.Where<RunningProcess>((Func<RunningProcess, bool>) (p => p != null && p.FileName == condition.ProcessName)).Select<RunningProcess, int>((Func<RunningProcess, int>) (p => p.SessionId));
        foreach (int index in ints)
        {
          if (!conditionsMapping.ContainsKey(index))
            conditionsMapping[index] = (ICollection<ProcessCondition>) new List<ProcessCondition>();
          ICollection<ProcessCondition> processConditionCollection = conditionsMapping[index];
          // Keeps a condition from being added twice when several instances with the same name run
          // in one session.
          if (!processConditionCollection.Contains(condition))
            processConditionCollection.Add(condition);
        }
      }
    }
    return conditionsMapping;
  }

  /// <summary>
  /// Callback signature, invoked with the status of a process that read hung on four or more
  /// consecutive checks.
  /// </summary>
  public delegate void ProcessHangedHandler(ProcessStatus status);
}

/*
 * Watches processes named in a list of conditions and reports the ones that stay unresponsive.
 * CheckProcesses starts at most one background pass at a time. Each pass groups the conditions by
 * the session IDs of matching running processes. It checks the current session locally through
 * Process.Responding and other sessions through the injected checker, keeping a count of
 * consecutive hanged results for each condition. Handlers registered through AddHangHandler run
 * once a condition has been reported hanged four times in a row, and process owner names are
 * cached by process ID.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using RalleZa.Common;
using ELLEDEX.Framework.Utils;
using RalleZa.Types;
using System.Management;
using System.Threading;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;

public sealed class ProcessMonitor
{
  /// <summary>
  /// Guards isChecking in CheckProcesses so two callers cannot both start a pass.
  /// </summary>
  private readonly object syncRoot = new object();
  private ProcessMonitor.HangDetectedHandler onProcessHanged;
  /// <summary>
  /// Maps process ID to owner name and is filled by GetProcessUserName; access is locked on this
  /// Lazy instance itself.
  /// </summary>
  private readonly Lazy<Dictionary<int, string>> userNames = new Lazy<Dictionary<int, string>>();
  /// <summary>
  /// Counts consecutive hanged reports, keyed by ProcessCondition.GetHash(), so conditions with
  /// equal hashes share one counter.
  /// </summary>
  private readonly Lazy<Dictionary<string, int>> hangCounts = new Lazy<Dictionary<string, int>>();
  /// <summary>
  /// Takes a session ID and that session's conditions; it is used for every session except the
  /// current one on Vista and later.
  /// </summary>
  private readonly Func<int, ICollection<ProcessCondition>, ICollection<ProcessStatus>> processChecker;
  private bool isChecking;
  public ProcessMonitor(Func<int, ICollection<ProcessCondition>, ICollection<ProcessStatus>> processChecker)
  {
    if (processChecker == null)
    {
      throw new ArgumentNullException(StringLookup.Get(-629700837), StringLookup.Get(-629700864));
    }
    this.processChecker = processChecker;
  }
  /// <summary>
  /// Subscribes without a lock: it combines the handler into the current delegate and retries if
  /// another thread changed the field between the read and the CompareExchange.
  /// </summary>
  public void AddHangHandler(ProcessMonitor.HangDetectedHandler handler)
  {
    ProcessMonitor.HangDetectedHandler current = this.onProcessHanged;
    ProcessMonitor.HangDetectedHandler previous;
    do
    {
      previous = current;
      ProcessMonitor.HangDetectedHandler value = (ProcessMonitor.HangDetectedHandler)Delegate.Combine(previous, handler);
      current = Interlocked.CompareExchange<ProcessMonitor.HangDetectedHandler>(ref this.onProcessHanged, value, previous);
    }
    while (current != previous);
  }
  /// <summary>
  /// Uses the same retry loop as AddHangHandler, but removes the handler instead.
  /// </summary>
  public void RemoveHangHandler(ProcessMonitor.HangDetectedHandler handler)
  {
    ProcessMonitor.HangDetectedHandler current = this.onProcessHanged;
    ProcessMonitor.HangDetectedHandler previous;
    do
    {
      previous = current;
      ProcessMonitor.HangDetectedHandler value = (ProcessMonitor.HangDetectedHandler)Delegate.Remove(previous, handler);
      current = Interlocked.CompareExchange<ProcessMonitor.HangDetectedHandler>(ref this.onProcessHanged, value, previous);
    }
    while (current != previous);
  }
  /// <summary>
  /// Starts a pass on a pool thread unless one is already running; a call made during a pass is
  /// dropped rather than queued, so its lists are never checked.
  /// </summary>
  public void CheckProcesses(ICollection<ProcessCondition> watchList, RunningProcesses runningProcesses)
  {
    lock (this.syncRoot)
    {
      if (!this.isChecking)
      {
        this.isChecking = true;
        // Both lists travel as one Tuple state object, which CheckProcessesImpl unpacks.
        Task.Factory.StartNew(new Action<object>(this.CheckProcessesImpl), new Tuple<ICollection<ProcessCondition>, RunningProcesses>(watchList, runningProcesses));
      }
    }
  }
  /// <summary>
  /// Runs one pass and logs every exception instead of throwing it; the finally block clears
  /// isChecking so the next CheckProcesses call can start another pass.
  /// </summary>
  private void CheckProcessesImpl(object context)
  {
    this.isChecking = true;
    try
    {
      Tuple<ICollection<ProcessCondition>, RunningProcesses> tuple = context as Tuple<ICollection<ProcessCondition>, RunningProcesses>;
      if (tuple == null)
      {
        ProcessMonitor.LogTracer(StringLookup.Get(-629700749), true);
      }
      else
      {
        ICollection<ProcessCondition> item = tuple.Item1;
        RunningProcesses item2 = tuple.Item2;
        if (item != null && item2 != null && item2.Processes != null)
        {
          // An empty watch list ends the pass without logging, while an empty process list is
          // logged.
          if (item.Count == 0)
          {
            return;
          }
          if (item2.Processes.Count == 0)
          {
            ProcessMonitor.LogTracer(StringLookup.Get(-629701620), true);
          }
          else
          {
            Dictionary<int, ICollection<ProcessCondition>> dictionary = ProcessMonitor.SortWatchList(item, item2.Processes);
            int sessionId = Process.GetCurrentProcess().SessionId;
            // Each session is checked inside its own try, so a timeout or failure in one session
            // is logged and the loop moves on to the next.
            foreach (int num in dictionary.Keys)
            {
              try
              {
                ICollection<ProcessStatus> collection;
                if (num == sessionId && !WinUtils.IsPreVistaOS())
                {
                  collection = this.ThisWindowsSessionHangedApplicationChecker(dictionary[num], num);
                }
                else
                {
                  // Runs the checker through delegate BeginInvoke and waits up to 15 seconds; on
                  // timeout the exception below abandons this session's results.
                  IAsyncResult asyncResult = this.processChecker.BeginInvoke(num, dictionary[num], null, null);
                  if (!asyncResult.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(15.0)))
                  {
                    throw new Exception(string.Format(StringLookup.Get(-629701506), 15));
                  }
                  collection = this.processChecker.EndInvoke(asyncResult);
                }
                if (collection != null)
                {
                  foreach (ProcessStatus processStatus in collection)
                  {
                    if (processStatus != null)
                    {
                      string hash = processStatus.Condition.GetHash();
                      int num2 = 0;
                      if (this.hangCounts.Value.ContainsKey(hash))
                      {
                        num2 = this.hangCounts.Value[hash];
                      }
                      // For example, three hanged reports in a row log counts 1, 2 and 3. The
                      // fourth reaches 4 and raises the event, and each further hanged report
                      // raises it again as the count keeps rising.
                      if (processStatus.IsHanged)
                      {
                        if (++num2 >= 4)
                        {
                          this.RaiseProcessHanged(processStatus);
                        }
                        else
                        {
                          ProcessMonitor.LogTracer(string.Format(StringLookup.Get(-629701499), num2, processStatus.Condition.ProcessName), true);
                        }
                        this.hangCounts.Value[hash] = num2;
                      }
                      else if (num2 > 0)
                      {
                        ProcessMonitor.LogTracer(string.Format(StringLookup.Get(-629701457), processStatus.Condition.ProcessName), true);
                        this.hangCounts.Value[hash] = 0;
                      }
                    }
                  }
                }
              }
              catch (Exception ex)
              {
                ProcessMonitor.LogTracer(string.Format(StringLookup.Get(-629701428), ex.Message), false);
              }
            }
          }
        }
        else
        {
          ProcessMonitor.LogTracer(string.Format(StringLookup.Get(-629700680), (item == null) ? StringLookup.Get(-629701611) : StringLookup.Get(-629700611)), true);
        }
      }
    }
    catch (Exception ex2)
    {
      ProcessMonitor.LogTracer(string.Format(StringLookup.Get(-629701353), ex2.Message), false);
    }
    finally
    {
      this.isChecking = false;
    }
  }
  /// <summary>
  /// Checks the given conditions against processes in the given session and returns one
  /// ProcessStatus per non-null condition, including conditions that have no running process.
  /// </summary>
  private ICollection<ProcessStatus> ThisWindowsSessionHangedApplicationChecker(ICollection<ProcessCondition> conditions, int session)
  {
    int currentSessionId = session;
    List<ProcessStatus> current = new List<ProcessStatus>();
    if (conditions == null)
    {
      return current;
    }
    using (IEnumerator<ProcessCondition> enumerator = conditions.GetEnumerator())
    {
      while (enumerator.MoveNext())
      {
        ProcessCondition c = enumerator.Current;
        if (c != null)
        {
          string processName = c.ProcessName;
          // When the name contains the looked-up text, everything from the first '.' onward is
          // removed before the name is passed to GetProcessesByName.
          if (processName.Contains(StringLookup.Get(-629709036)))
          {
            int num = processName.IndexOf('.');
            if (num != -1)
            {
              processName = processName.Remove(num);
            }
          }
          // Drops processes with the same name that run in other sessions.
          IEnumerable<Process> processesByName = Process.GetProcessesByName(processName).Where(delegate (Process process)
          {
            return process.SessionId == currentSessionId;
          });
          ProcessStatus processStatus = new ProcessStatus
          {
            Condition = c
          };
          using (IEnumerator<Process> enumerator2 = processesByName.GetEnumerator())
          {
            while (enumerator2.MoveNext())
            {
              Process process2 = enumerator2.Current;
              try
              {
                // FilePath and Username come from the first process that yields them; failures
                // while reading MainModule or the owner are swallowed, so the Responding check
                // still runs.
                if (string.IsNullOrWhiteSpace(processStatus.FilePath))
                {
                  try
                  {
                    if (process2.MainModule != null)
                    {
                      processStatus.FilePath = IOOperations.ExtractPath(process2.MainModule.FileName);
                    }
                  }
                  catch (Exception)
                  {
                  }
                }
                if (string.IsNullOrWhiteSpace(processStatus.Username))
                {
                  try
                  {
                    if (process2.StartInfo != null)
                    {
                      processStatus.Username = this.GetProcessUserName(process2.Id);
                    }
                  }
                  catch
                  {
                  }
                }
                // Refresh discards cached process data so that Responding reflects the current
                // state; the first non-responding process marks the condition hanged and ends the
                // scan.
                process2.Refresh();
                if (!process2.Responding)
                {
                  processStatus.IsHanged = true;
                  break;
                }
              }
              catch (Exception ex)
              {
                ProcessMonitor.LogTracer(string.Format(StringLookup.Get(-629701327), new object[]
                {
                  c.ProcessName,
                  process2.Id,
                  currentSessionId,
                  ex
                }), false);
              }
            }
          }
          current.Add(processStatus);
        }
      }
    }
    return current;
  }
  /// <summary>
  /// Returns the owner of a process through a WMI query and caches the result. The lock is not held
  /// during the query, so two threads may query the same ID at once.
  /// </summary>
  private string GetProcessUserName(int pid)
  {
    lock (this.userNames)
    {
      if (this.userNames.Value.ContainsKey(pid))
      {
        return this.userNames.Value[pid];
      }
    }
    // This default is kept when the query finds nothing, fails or is still running when the wait
    // ends.
    string user = StringLookup.Get(-629701230);
    string queryString = StringLookup.Get(-629701245) + pid.ToString();
    Action action = delegate ()
    {
      using (ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher(queryString))
      {
        try
        {
          using (ManagementObjectCollection managementObjectCollection = managementObjectSearcher.Get())
          {
            try
            {
              using (ManagementObjectCollection.ManagementObjectEnumerator enumerator = managementObjectCollection.GetEnumerator())
              {
                while (enumerator.MoveNext())
                {
                  object obj = enumerator.Current;
                  ManagementObject managementObject = (ManagementObject)obj;
                  using (managementObject)
                  {
                    object[] array = new object[]
                    {
                      string.Empty,
                      string.Empty
                    };
                    // InvokeMethod fills array with output arguments, and a return value of 0 is
                    // treated as success; the name is then built from array[1], a looked-up
                    // separator and array[0].
                    int num = Convert.ToInt32(managementObject.InvokeMethod(StringLookup.Get(-629700886), array));
                    if (num == 0)
                    {
                      user = (((array[1] != null) ? array[1].ToString() : null) + StringLookup.Get(-629680491) + ((array[0] != null) ? array[0].ToString() : null));
                      break;
                    }
                  }
                }
              }
            }
            catch
            {
            }
          }
        }
        finally
        {
          if (managementObjectSearcher != null)
          {
            ((IDisposable)managementObjectSearcher).Dispose();
          }
        }
      }
    };
    // Waits at most 15 seconds for the query; whatever user holds when the wait ends is cached for
    // this pid.
    action.BeginInvoke(null, null).AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(15.0));
    lock (this.userNames)
    {
      this.userNames.Value[pid] = user;
    }
    return user;
  }
  /// <summary>
  /// Calls the handlers with the hanged status; nothing happens if the status is null or there are
  /// no subscribers.
  /// </summary>
  private void RaiseProcessHanged(ProcessStatus p)
  {
    if (p != null && this.onProcessHanged != null)
    {
      this.onProcessHanged(p);
    }
  }
  /// <summary>
  /// Maps each session ID to the conditions whose ProcessName equals the FileName of a running
  /// process in that session. For example, if A matches processes in sessions 1 and 2 and B matches
  /// none, the result is {1: [A], 2: [A]}; B is absent, and Contains keeps A from being added twice
  /// to one session.
  /// </summary>
  private static Dictionary<int, ICollection<ProcessCondition>> SortWatchList(IEnumerable<ProcessCondition> watchList, ICollection<RunningProcess> runningProcesses)
  {
    Dictionary<int, ICollection<ProcessCondition>> dictionary = new Dictionary<int, ICollection<ProcessCondition>>();
    foreach (ProcessCondition processCondition in watchList)
    {
      if (processCondition != null)
      {
        ProcessCondition cond = processCondition;
        IEnumerable<int> enumerable = from p in runningProcesses
        where p != null && p.FileName == cond.ProcessName
        select p.SessionId;
        using (IEnumerator<int> enumerator2 = enumerable.GetEnumerator())
        {
          while (enumerator2.MoveNext())
          {
            int key = enumerator2.Current;
            if (!dictionary.ContainsKey(key))
            {
              dictionary[key] = new List<ProcessCondition>();
            }
            ICollection<ProcessCondition> collection = dictionary[key];
            if (!collection.Contains(processCondition))
            {
              collection.Add(processCondition);
            }
          }
        }
      }
    }
    return dictionary;
  }
  /// <summary>
  /// Writes to TraceLog under a fixed looked-up category and passes isDebugging through unchanged.
  /// </summary>
  private static void LogTracer(string message, bool isDebugging)
  {
    TraceLog.Trace(StringLookup.Get(-629701154), message, isDebugging);
  }
  public delegate void HangDetectedHandler(ProcessStatus p);
}

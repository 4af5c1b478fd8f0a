using OperationsManager;
using RalleZa.Service.Configuration.Management.SCOM.Types;
using RalleZa.Types;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;

namespace RalleZa.Service.Configuration.Management.SCOM
{
    /// <summary>
    /// Reads and acts on one operations management group through its management server: alerts,
    /// monitored objects, their tasks and task results, the favourite objects, and alert checks
    /// that raise <see cref="AlertsTriggered"/> for each open alert they find for the first time.
    /// </summary>
    public class Manager
    {
        private static readonly TimeSpan CheckInterval = TimeSpan.FromMinutes(1);

        private readonly FavoritesPersister favoritesPersister;
        private readonly HashSet<String> reportedAlertIds = new HashSet<String>();
        private readonly Object checkLock = new Object();
        private Timer alertCheckTimer;
        private ConnectionDetails connectionDetails;

        public Manager(ConnectionDetails connectionDetails, FavoritesPersister favoritesPersister)
        {
            this.connectionDetails = connectionDetails;
            this.favoritesPersister = favoritesPersister;
        }

        /// <summary>
        /// Raised by the alert checks with the new alerts of error severity and those of warning severity.
        /// </summary>
        public event Action<List<Alert>, List<Alert>> AlertsTriggered;

        /// <summary>Whether alert checks report new alerts of error severity.</summary>
        public Boolean NotifyAlertSeverity { get; set; }

        /// <summary>Whether alert checks report new alerts of warning severity.</summary>
        public Boolean NotifyWarningSeverity { get; set; }

        /// <summary>
        /// Connects to the management server and reads from it; throws with the reason when that fails.
        /// </summary>
        public static void TestConnection(ConnectionDetails connectionDetails)
        {
            Invoke(connectionDetails, "GetObjects", new Dictionary<String, Object> { { "type", SCOMMonitoredObjectType.Computer.ToString() } });
        }

        public void UpdateConnectionDetails(ConnectionDetails connectionDetails)
        {
            this.connectionDetails = connectionDetails;
        }

        #region Alerts

        /// <summary>
        /// Starts checking for new open alerts: at once, then every minute. Does nothing while checks run.
        /// </summary>
        public void StartAlertChecks()
        {
            lock (this.checkLock)
            {
                if (this.alertCheckTimer == null)
                {
                    this.alertCheckTimer = new Timer(this.CheckAlerts, null, TimeSpan.Zero, CheckInterval);
                }
            }
        }

        public void StopAlertChecks()
        {
            lock (this.checkLock)
            {
                if (this.alertCheckTimer != null)
                {
                    this.alertCheckTimer.Dispose();
                    this.alertCheckTimer = null;
                }
            }
        }

        /// <summary>The alerts raised since a time whose name or description holds the criteria.</summary>
        public SCOMAlerts GetAlerts(DateTime since, String criteria)
        {
            return ToAlerts(this.Call("GetAlerts", "since", Timestamp(since), "text", criteria));
        }

        /// <summary>The alerts of one monitored object (of all, when none is given) whose name or description holds the criteria.</summary>
        public SCOMAlerts GetAlerts(String monitoredObjectId, String criteria)
        {
            return ToAlerts(this.Call("GetAlerts", "objectId", monitoredObjectId, "text", criteria));
        }

        public void CloseAlert(String alertId)
        {
            this.Call("CloseAlert", "id", alertId);
        }

        public SCOMOverview GetOverview()
        {
            List<SCOMAlert> open = this.Call("GetAlerts", "open", true).Select(ToAlert).ToList();
            return new SCOMOverview
            {
                OpenAlerts = open.Count,
                ErrorAlerts = open.Count(a => a.Severity == SCOMAlertSeverity.Error),
                WarningAlerts = open.Count(a => a.Severity == SCOMAlertSeverity.Warning),
                MonitoredObjects = this.Call("GetObjects").Count
            };
        }

        /// <summary>
        /// One alert check: every open alert not reported before is reported once, as an alert or a
        /// warning as the notify flags ask; the event is raised only when one of the two lists has any.
        /// </summary>
        private void CheckAlerts(Object state)
        {
            lock (this.reportedAlertIds)
            {
                try
                {
                    List<Alert> alerts = new List<Alert>();
                    List<Alert> warnings = new List<Alert>();
                    foreach (SCOMAlert found in this.Call("GetAlerts", "open", true).Select(ToAlert))
                    {
                        if (!this.reportedAlertIds.Add(found.Id))
                        {
                            continue;
                        }
                        Alert alert = new Alert { Id = found.Id, Name = found.Name, Severity = found.Severity, MonitoringObjectName = found.MonitoringObjectName };
                        if (found.Severity == SCOMAlertSeverity.Error && this.NotifyAlertSeverity)
                        {
                            alerts.Add(alert);
                        }
                        else if (found.Severity == SCOMAlertSeverity.Warning && this.NotifyWarningSeverity)
                        {
                            warnings.Add(alert);
                        }
                    }
                    if (alerts.Count > 0 || warnings.Count > 0)
                    {
                        this.AlertsTriggered?.Invoke(alerts, warnings);
                    }
                }
                catch (Exception)
                {
                    // The server may be unreachable for a while: the next check tries again.
                }
            }
        }

        #endregion

        #region Monitored objects

        /// <summary>The favourite monitored objects that the management group still has.</summary>
        public SCOMFavorites GetFavorites()
        {
            List<SCOMMonitoredObject> objects = new List<SCOMMonitoredObject>();
            foreach (String id in this.favoritesPersister.Load())
            {
                objects.AddRange(this.Call("GetObjects", "id", id).Select(ToMonitoredObject));
            }
            return new SCOMFavorites { MonitoredObjects = objects };
        }

        /// <summary>The monitored objects, alerts and tasks whose names hold the text, as far as the filter asks.</summary>
        public SCOMSearchResult Search(String text, SCOMSearchFilter filter)
        {
            if (!Enum.IsDefined(typeof(SCOMSearchFilter), filter))
            {
                throw new ArgumentOutOfRangeException(nameof(filter), filter, "Unknown search filter.");
            }
            SCOMSearchResult result = new SCOMSearchResult
            {
                MonitoredObjects = new List<SCOMMonitoredObject>(),
                Alerts = new List<SCOMAlert>(),
                Tasks = new List<SCOMMonitoredObjectTask>()
            };
            if (filter == SCOMSearchFilter.All || filter == SCOMSearchFilter.MonitoredObjects)
            {
                result.MonitoredObjects = this.Call("GetObjects", "text", text).Select(ToMonitoredObject).ToList();
            }
            if (filter == SCOMSearchFilter.All || filter == SCOMSearchFilter.Alerts)
            {
                result.Alerts = this.Call("GetAlerts", "text", text).Select(ToAlert).ToList();
            }
            if (filter == SCOMSearchFilter.All || filter == SCOMSearchFilter.Tasks)
            {
                result.Tasks = this.Call("GetTasks", "text", text).Select(ToTask).ToList();
            }
            return result;
        }

        /// <summary>The details of a monitored object of the given type; null when there is none.</summary>
        public SCOMMonitoredObjectDetails GetMonitoredObjectDetails(String monitoredObjectId, SCOMMonitoredObjectType objectType)
        {
            return this.Call("GetObjects", "id", monitoredObjectId, "type", objectType.ToString()).Select(o => new SCOMMonitoredObjectDetails
            {
                Id = Text(o, "Id"),
                Name = Text(o, "Name"),
                DisplayName = Text(o, "DisplayName"),
                ObjectType = objectType,
                ClassName = Text(o, "ClassName"),
                HealthState = Text(o, "HealthState")
            }).FirstOrDefault();
        }

        #endregion

        #region Tasks

        /// <summary>The tasks that can run on a monitored object, limited to a target class when one is given.</summary>
        public SCOMMonitoredObjectTasks GetMonitoredObjectTasks(String monitoredObjectId, String objectType)
        {
            return new SCOMMonitoredObjectTasks
            {
                MonitoredObjectId = monitoredObjectId,
                Tasks = this.Call("GetTasks", "objectId", monitoredObjectId, "className", objectType).Select(ToTask).ToList()
            };
        }

        /// <summary>The tasks of a target class whose names hold the pattern.</summary>
        public SCOMMonitoredObjectTasks SearchMonitoredObjectTasks(String pattern, String objectType)
        {
            return new SCOMMonitoredObjectTasks
            {
                Tasks = this.Call("GetTasks", "text", pattern, "className", objectType).Select(ToTask).ToList()
            };
        }

        public SCOMMonitoredObjectTaskDetails GetMonitoredObjectTaskDetails(String taskId)
        {
            return this.Call("GetTasks", "id", taskId).Select(o => new SCOMMonitoredObjectTaskDetails
            {
                Id = Text(o, "Id"),
                Name = Text(o, "Name"),
                DisplayName = Text(o, "DisplayName"),
                Description = Text(o, "Description"),
                Target = Text(o, "Target")
            }).FirstOrDefault();
        }

        public void StartMonitoredObjectTask(String monitoredObjectId, String taskId)
        {
            this.Call("StartTask", "objectId", monitoredObjectId, "taskId", taskId);
        }

        /// <summary>The results of a task (of every task, when none is given) on a monitored object, newest first, started until a time when one is given.</summary>
        public SCOMMonitoredObjectTaskResults GetMonitoredObjectTaskResults(String monitoredObjectId, String taskId, DateTime? until)
        {
            return new SCOMMonitoredObjectTaskResults
            {
                MonitoredObjectId = monitoredObjectId,
                Results = this.Call("GetTaskResults", "objectId", monitoredObjectId, "taskId", taskId, "until", until.HasValue ? Timestamp(until.Value) : null)
                    .Select(o => new SCOMMonitoredObjectTaskResult
                    {
                        Id = Text(o, "Id"),
                        TaskId = Text(o, "TaskId"),
                        TaskName = Text(o, "TaskName"),
                        Status = Status(o),
                        TimeStarted = Time(o, "TimeStarted").Value
                    }).ToList()
            };
        }

        public SCOMMonitoredObjectTaskResultDetails GetMonitoredObjectTaskResultDetails(String monitoredObjectId, String taskId, String taskResultId)
        {
            return this.Call("GetTaskResults", "id", taskResultId, "objectId", monitoredObjectId, "taskId", taskId).Select(ToTaskResultDetails).FirstOrDefault();
        }

        /// <summary>The newest result of a task on a monitored object; null when it never ran there.</summary>
        public SCOMMonitoredObjectTaskResultDetails GetLatestMonitoredObjectTaskResultDetails(String monitoredObjectId, String taskId)
        {
            return this.Call("GetTaskResults", "objectId", monitoredObjectId, "taskId", taskId).Select(ToTaskResultDetails).FirstOrDefault();
        }

        /// <summary>Cancels a task result that has not finished, or runs its task again on the same object.</summary>
        public void ExecuteMonitoredObjectTaskResultCommand(String taskResultId, SCOMMonitoredObjectTaskResultCommand command)
        {
            switch (command)
            {
                case SCOMMonitoredObjectTaskResultCommand.Cancel:
                    this.Call("CancelTaskResult", "id", taskResultId);
                    break;
                case SCOMMonitoredObjectTaskResultCommand.Rerun:
                    Dictionary<String, Object> result = this.Call("GetTaskResults", "id", taskResultId).FirstOrDefault();
                    if (result == null)
                    {
                        throw new ArgumentException("Task result '" + taskResultId + "' was not found.", nameof(taskResultId));
                    }
                    this.StartMonitoredObjectTask(Text(result, "ObjectId"), Text(result, "TaskId"));
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(command), command, "Unknown task result command.");
            }
        }

        #endregion

        #region Connection

        private List<Dictionary<String, Object>> Call(String operation, params Object[] parameters)
        {
            Dictionary<String, Object> arguments = new Dictionary<String, Object>();
            for (Int32 i = 0; i + 1 < parameters.Length; i += 2)
            {
                if (parameters[i + 1] != null)
                {
                    arguments[(String)parameters[i]] = parameters[i + 1];
                }
            }
            return Invoke(this.connectionDetails, operation, arguments);
        }

        /// <summary>
        /// Makes one call through the SDK connection the details ask for; a missing SDK shows as its
        /// assembly failing to load when the call is compiled.
        /// </summary>
        private static List<Dictionary<String, Object>> Invoke(ConnectionDetails details, String operation, Dictionary<String, Object> arguments)
        {
            if (String.IsNullOrWhiteSpace(details.Server))
            {
                throw new InvalidOperationException("No management server is set.");
            }
            try
            {
                return CallSdk(details, new Uri("http://" + details.Server.Trim() + "/"), operation, arguments);
            }
            catch (FileNotFoundException ex)
            {
                throw new SDKMissingException("The operations console SDK is not installed on this computer.", ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static List<Dictionary<String, Object>> CallSdk(ConnectionDetails details, Uri serverUri, String operation, Dictionary<String, Object> arguments)
        {
            ManagementGroupConnection connection = details.WindowsAuthentication
                ? new ManagementGroupConnection(serverUri)
                : new ManagementGroupConnection(serverUri, details.Domain, details.Username, details.Password);
            return connection.Call(operation, arguments);
        }

        private static String Timestamp(DateTime time)
        {
            return time.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);
        }

        private static String Text(Dictionary<String, Object> item, String name)
        {
            Object value;
            return item.TryGetValue(name, out value) && value != null ? Convert.ToString(value, CultureInfo.InvariantCulture) : null;
        }

        private static DateTime? Time(Dictionary<String, Object> item, String name)
        {
            String text = Text(item, name);
            return text == null ? (DateTime?)null : DateTime.Parse(text, CultureInfo.InvariantCulture);
        }

        private static SCOMMonitoredObjectTaskStatus Status(Dictionary<String, Object> item)
        {
            return (SCOMMonitoredObjectTaskStatus)Enum.Parse(typeof(SCOMMonitoredObjectTaskStatus), Text(item, "Status"), true);
        }

        private static SCOMAlert ToAlert(Dictionary<String, Object> o)
        {
            return new SCOMAlert
            {
                Id = Text(o, "Id"),
                Name = Text(o, "Name"),
                Severity = (SCOMAlertSeverity)Enum.Parse(typeof(SCOMAlertSeverity), Text(o, "Severity"), true),
                TimeRaised = Time(o, "TimeRaised").Value,
                MonitoringObjectId = Text(o, "MonitoringObjectId"),
                MonitoringObjectName = Text(o, "MonitoringObjectName")
            };
        }

        private static SCOMAlerts ToAlerts(List<Dictionary<String, Object>> found)
        {
            return new SCOMAlerts { Alerts = found.Select(ToAlert).ToList() };
        }

        private static SCOMMonitoredObject ToMonitoredObject(Dictionary<String, Object> o)
        {
            return new SCOMMonitoredObject
            {
                Id = Text(o, "Id"),
                DisplayName = Text(o, "DisplayName"),
                ObjectType = (SCOMMonitoredObjectType)Enum.Parse(typeof(SCOMMonitoredObjectType), Text(o, "Type"), true),
                ClassName = Text(o, "ClassName"),
                HealthState = Text(o, "HealthState")
            };
        }

        private static SCOMMonitoredObjectTask ToTask(Dictionary<String, Object> o)
        {
            return new SCOMMonitoredObjectTask { Id = Text(o, "Id"), DisplayName = Text(o, "DisplayName") };
        }

        private static SCOMMonitoredObjectTaskResultDetails ToTaskResultDetails(Dictionary<String, Object> o)
        {
            return new SCOMMonitoredObjectTaskResultDetails
            {
                Id = Text(o, "Id"),
                TaskId = Text(o, "TaskId"),
                TaskName = Text(o, "TaskName"),
                MonitoredObjectId = Text(o, "ObjectId"),
                Status = Status(o),
                Output = Text(o, "Output"),
                TimeStarted = Time(o, "TimeStarted").Value,
                TimeFinished = Time(o, "TimeFinished")
            };
        }

        #endregion
    }
}

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading;
using Newtonsoft.Json;
using RalleZa.Service.Configuration.Management.MicrosoftSQL;
using RalleZa.Types;
using SqlServerManagement;

namespace RalleZa.Service.Configuration
{
    /// <summary>
    /// A connection to the SQL Server that the agent monitors: the server, its databases, tables and
    /// logs, queries, the SQL Server Agent's jobs and logs, and the checks that raise an event for a
    /// query running too long, a database using too much of its space, and a query filter whose
    /// query returned rows that meet its conditions (or failed). The checks run at once when enabled,
    /// then every minute; a query filter runs once per its interval.
    /// </summary>
    public partial class DbSQLServerConnection : DbConnection, IDisposable
    {
        private static readonly TimeSpan CheckInterval = TimeSpan.FromMinutes(1);

        private readonly Func<string, bool> isNotificationBlocked;
        private readonly object sync = new object();
        private readonly object checking = new object();
        private readonly HashSet<string> reportedQueries = new HashSet<string>();
        private readonly HashSet<string> fullDatabases = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, DateTime> filterRuns = new Dictionary<string, DateTime>();
        private SqlServerClient client;
        private Timer checkTimer;

        /// <summary>
        /// isNotificationBlocked is asked with a notification type before the checks of that kind run;
        /// while it answers true they are skipped.
        /// </summary>
        public DbSQLServerConnection(string server, string instance, string username, string password, bool windowsAuthentication, int? connectionTimeout, Func<string, bool> isNotificationBlocked)
            : this(BuildConnectionString(server, instance, username, password, windowsAuthentication, connectionTimeout))
        {
            this.isNotificationBlocked = isNotificationBlocked;
        }

        public DbSQLServerConnection(string connectionString)
        {
            UpdateConnectionString(connectionString);
        }

        /// <summary>Raised once for each query found running longer than LongQueryTimeInMinutes.</summary>
        public event Action<LongRunningQuery> OnLongQueryExecution;

        /// <summary>Raised when a database uses HighDatabaseSizePercentage of its size or more; again only after it used less.</summary>
        public event Action<DatabaseSpaceUsage> OnHighDatabaseSize;

        /// <summary>Raised when a query filter that notifies on errors could not run its query.</summary>
        public event Action<SqlServerQueryFilter, Exception> OnQueryFilterError;

        /// <summary>
        /// Raised with the conditions of a query filter that rows of its query met: for each row that
        /// meets one of them, or all of them when the filter asks for all.
        /// </summary>
        public event Action<SqlServerQueryFilter, List<MatchingQueryFilterCondition>> OnQueryFilterMatch;

        public int HighDatabaseSizePercentage { get; set; }

        public int LongQueryTimeInMinutes { get; set; }

        public bool NotifyHighDatabaseSize { get; set; }

        public bool NotifyLongQueryExecutionTime { get; set; }

        public bool NotifyQueryFilters { get; set; }

        public List<SqlServerQueryFilter> QueryFilters { get; set; }

        public bool NotificationChecksEnabled
        {
            get
            {
                lock (sync)
                {
                    return checkTimer != null;
                }
            }
            set
            {
                lock (sync)
                {
                    if (value && checkTimer == null)
                    {
                        checkTimer = new Timer(Check, null, TimeSpan.Zero, CheckInterval);
                    }
                    else if (!value && checkTimer != null)
                    {
                        checkTimer.Dispose();
                        checkTimer = null;
                    }
                }
            }
        }

        /// <summary>
        /// The connection string for an instance (none for the default one), signing in with
        /// Windows authentication or with the user and password; a timeout in seconds when given.
        /// </summary>
        public static string BuildConnectionString(string server, string instance, string username, string password, bool windowsAuthentication, int? connectionTimeout = null)
        {
            var builder = new SqlConnectionStringBuilder
            {
                DataSource = string.IsNullOrEmpty(instance) ? server : server + @"\" + instance,
                IntegratedSecurity = windowsAuthentication
            };
            if (!windowsAuthentication)
            {
                builder.UserID = username ?? string.Empty;
                builder.Password = password ?? string.Empty;
            }
            if (connectionTimeout.HasValue)
            {
                builder.ConnectTimeout = connectionTimeout.Value;
            }
            return builder.ConnectionString;
        }

        /// <summary>Later calls and checks reach the server this connection string names.</summary>
        public void UpdateConnectionString(string connectionString)
        {
            client = new SqlServerClient(connectionString);
        }

        public override DbServer GetServerInfo()
        {
            Dictionary<string, object> server = Call("GetServer").Single();
            return new DbServer
            {
                Name = Text(server, "Name"),
                Version = Text(server, "Version"),
                Edition = Text(server, "Edition"),
                Collation = Text(server, "Collation"),
                Logs = Items(server, "Logs").Select(ToLog).ToList()
            };
        }

        public override List<DbDatabase> GetDatabases(bool includeSystemDatabases)
        {
            return Call("GetDatabases").Select(database => new DbDatabase
            {
                Name = Text(database, "Name"),
                IsSystemObject = (bool)database["IsSystemObject"],
                Status = Text(database, "Status"),
                Size = Number(database, "Size"),
                SpaceAvailable = Number(database, "SpaceAvailable")
            }).Where(database => includeSystemDatabases || !database.IsSystemObject).ToList();
        }

        public override List<DbTable> GetTables(string databaseName)
        {
            return Call("GetTables", "database", databaseName).Select(table => new DbTable
            {
                Schema = Text(table, "Schema"),
                Name = Text(table, "Name"),
                RowCount = (long)Number(table, "RowCount"),
                Columns = Items(table, "Columns").Select(column => new DbTableColumn
                {
                    Name = Text(column, "Name"),
                    DataType = Text(column, "DataType"),
                    Nullable = (bool)column["Nullable"]
                }).ToList()
            }).ToList();
        }

        /// <summary>The entries of an error log (0 is the current one), as JSON.</summary>
        public string GetServerLogData(int logId)
        {
            return JsonConvert.SerializeObject(Call("ReadErrorLog", "log", logId).Select(entry => new SqlServerLogData
            {
                Date = Time(entry, "date").Value,
                Source = Text(entry, "source"),
                Text = Text(entry, "text")
            }).ToList());
        }

        /// <summary>Runs a query on a database; a query the server refuses gives a result carrying its error.</summary>
        public SqlQueryResult RunQuery(string databaseName, string query)
        {
            var result = new SqlQueryResult { DatabaseName = databaseName };
            try
            {
                Dictionary<string, object> answer = Call("Query", "database", databaseName, "query", query).Single();
                result.Columns = Values(answer, "Columns").Select(column => Convert.ToString(column, CultureInfo.InvariantCulture)).ToList();
                result.Rows = Values(answer, "Rows").Select(row => ((IEnumerable<object>)row).Select(value => value == null ? null : Convert.ToString(value, CultureInfo.InvariantCulture)).ToList()).ToList();
                result.RowsAffected = (int)Number(answer, "RowsAffected");
            }
            catch (InvalidOperationException ex)
            {
                result.Error = ex.Message;
            }
            return result;
        }

        /// <summary>The rows a query on a database returns; a query the server refuses throws.</summary>
        public DataTable GetQueryDataTable(string databaseName, string query)
        {
            Dictionary<string, object> answer = Call("Query", "database", databaseName, "query", query).Single();
            var table = new DataTable();
            foreach (object column in Values(answer, "Columns"))
            {
                table.Columns.Add(Convert.ToString(column, CultureInfo.InvariantCulture), typeof(object));
            }
            foreach (object row in Values(answer, "Rows"))
            {
                table.Rows.Add(((IEnumerable<object>)row).Select(value => value ?? DBNull.Value).ToArray());
            }
            return table;
        }

        /// <summary>The rows a query returns on the login's default database: whether the connection and the query work.</summary>
        public DataTable TestConnectionString(string query)
        {
            return GetQueryDataTable(null, query);
        }

        public SqlServerAgent GetSqlServerAgentData()
        {
            Dictionary<string, object> agent = Call("GetAgent").Single();
            return new SqlServerAgent
            {
                Info = new SqlServerAgentInfo { Name = Text(agent, "Name"), IsRunning = (bool)agent["IsRunning"] },
                Jobs = Call("GetJobs").Select(job => new SqlServerAgentJob
                {
                    JobId = Text(job, "JobId"),
                    Name = Text(job, "Name"),
                    IsEnabled = (bool)job["IsEnabled"],
                    IsRunning = (bool)job["IsRunning"],
                    LastRunDate = Time(job, "LastRunDate"),
                    LastRunOutcome = RunStatus(job, "LastRunOutcome"),
                    NextRunDate = Time(job, "NextRunDate")
                }).ToList(),
                Logs = Items(agent, "Logs").Select(ToLog).ToList()
            };
        }

        public SqlServerAgentJobInfo GetSqlServerAgentJobData(Guid jobId)
        {
            Dictionary<string, object> job = Call("GetJob", "id", jobId.ToString()).Single();
            return new SqlServerAgentJobInfo
            {
                JobId = Text(job, "JobId"),
                Name = Text(job, "Name"),
                Description = Text(job, "Description"),
                Owner = Text(job, "Owner"),
                IsEnabled = (bool)job["IsEnabled"],
                IsRunning = (bool)job["IsRunning"],
                LastRunDate = Time(job, "LastRunDate"),
                LastRunOutcome = RunStatus(job, "LastRunOutcome"),
                Steps = Items(job, "Steps").Select(step => new SqlServerAgentJobStep
                {
                    Id = (int)Number(step, "Id"),
                    Name = Text(step, "Name"),
                    Type = (SqlServerAgentJobStep.SQLJobStepType)Enum.Parse(typeof(SqlServerAgentJobStep.SQLJobStepType), Text(step, "Type")),
                    DatabaseName = Text(step, "DatabaseName"),
                    Command = Text(step, "Command")
                }).ToList()
            };
        }

        /// <summary>Starts a job; false when the server refuses (the job runs already, the agent is stopped).</summary>
        public bool RunSqlServerAgentJob(Guid jobId)
        {
            return Command("StartJob", jobId);
        }

        /// <summary>Stops a running job; false when the server refuses (the job does not run).</summary>
        public bool StopSqlServerAgentJob(Guid jobId)
        {
            return Command("StopJob", jobId);
        }

        /// <summary>The entries of an agent log (0 is the current one), as JSON.</summary>
        public string GetSqlServerAgentLogData(int logId)
        {
            return JsonConvert.SerializeObject(Call("ReadAgentLog", "log", logId).Select(entry => new SqlServerAgentLogData
            {
                Date = Time(entry, "date").Value,
                Text = Text(entry, "text")
            }).ToList());
        }

        /// <summary>The job's runs and their steps, as JSON.</summary>
        public string GetSqlServerAgentJobHistory(Guid jobId)
        {
            return JsonConvert.SerializeObject(Call("GetJobHistory", "id", jobId.ToString()).Select(run => new SqlServerAgentJobHistoryData
            {
                RunDate = Time(run, "runDate").Value,
                StepId = (int)Number(run, "stepId"),
                StepName = Text(run, "stepName"),
                Status = RunStatus(run, "status"),
                Duration = TimeSpan.FromSeconds(Number(run, "durationSeconds")),
                Message = Text(run, "message")
            }).ToList());
        }

        public void Dispose()
        {
            NotificationChecksEnabled = false;
        }

        private List<Dictionary<string, object>> Call(string operation, params object[] parameters)
        {
            var arguments = new Dictionary<string, object>();
            for (int i = 0; i + 1 < parameters.Length; i += 2)
            {
                arguments[(string)parameters[i]] = parameters[i + 1];
            }
            return client.Call(operation, arguments);
        }

        private bool Command(string operation, Guid jobId)
        {
            try
            {
                Call(operation, "id", jobId.ToString());
                return true;
            }
            catch (InvalidOperationException)
            {
                return false;
            }
        }

        private void Check(object state)
        {
            if (!Monitor.TryEnter(checking))
            {
                return;
            }
            try
            {
                if (NotifyLongQueryExecutionTime && !Blocked(NotificationType.SQL_SERVER_LONG_QUERY_EXECUTION_TIME))
                {
                    CheckLongQueries();
                }
                if (NotifyHighDatabaseSize && !Blocked(NotificationType.SQL_SERVER_HIGH_DATABASE_SIZE))
                {
                    CheckDatabaseSizes();
                }
                if (NotifyQueryFilters && !Blocked(NotificationType.SQL_SERVER_QUERY_FILTER))
                {
                    CheckQueryFilters();
                }
            }
            catch (Exception)
            {
                // The server may not answer for a while: the next check reads it again.
            }
            finally
            {
                Monitor.Exit(checking);
            }
        }

        private bool Blocked(NotificationType type)
        {
            return isNotificationBlocked != null && isNotificationBlocked(type.ToString());
        }

        private void CheckLongQueries()
        {
            DateTime limit = DateTime.Now.AddMinutes(-LongQueryTimeInMinutes);
            var running = new HashSet<string>();
            foreach (Dictionary<string, object> request in Call("GetRequests"))
            {
                var query = new LongRunningQuery
                {
                    SessionId = (int)Number(request, "sessionId"),
                    UserId = (int)Number(request, "userId"),
                    Status = Text(request, "status"),
                    StartTime = Time(request, "startTime").Value,
                    Query = Text(request, "text")
                };
                string key = query.SessionId + "@" + query.StartTime.ToString("o", CultureInfo.InvariantCulture);
                running.Add(key);
                if (query.StartTime <= limit && reportedQueries.Add(key))
                {
                    OnLongQueryExecution?.Invoke(query);
                }
            }
            reportedQueries.IntersectWith(running);
        }

        private void CheckDatabaseSizes()
        {
            foreach (DbDatabase database in GetDatabases(true).Where(database => database.Size > 0))
            {
                double used = (database.Size - database.SpaceAvailable) * 100 / database.Size;
                if (used < HighDatabaseSizePercentage)
                {
                    fullDatabases.Remove(database.Name);
                }
                else if (fullDatabases.Add(database.Name))
                {
                    OnHighDatabaseSize?.Invoke(new DatabaseSpaceUsage { DatabaseName = database.Name, TotalSize = database.Size, PercentageUsed = Math.Round(used, 2) });
                }
            }
        }

        private void CheckQueryFilters()
        {
            foreach (SqlServerQueryFilter filter in QueryFilters ?? new List<SqlServerQueryFilter>())
            {
                DateTime lastRun;
                if (filterRuns.TryGetValue(filter.UniqueHash, out lastRun) && DateTime.Now - lastRun < TimeSpan.FromMinutes(Math.Max(1, filter.IntervalInMinutes)))
                {
                    continue;
                }
                filterRuns[filter.UniqueHash] = DateTime.Now;
                List<MatchingQueryFilterCondition> found;
                try
                {
                    found = Match(filter, Call("Query", "database", filter.DatabaseName, "query", filter.Query).Single());
                }
                catch (Exception ex)
                {
                    if (filter.NotifyOnError)
                    {
                        OnQueryFilterError?.Invoke(filter, ex);
                    }
                    continue;
                }
                if (found.Count > 0)
                {
                    OnQueryFilterMatch?.Invoke(filter, found);
                }
            }
        }

        private static List<MatchingQueryFilterCondition> Match(SqlServerQueryFilter filter, Dictionary<string, object> answer)
        {
            List<string> columns = Values(answer, "Columns").Select(column => Convert.ToString(column, CultureInfo.InvariantCulture)).ToList();
            List<SqlServerQueryFilterCondition> conditions = filter.Conditions ?? new List<SqlServerQueryFilterCondition>();
            var found = new List<MatchingQueryFilterCondition>();
            foreach (List<object> row in Values(answer, "Rows").Select(row => ((IEnumerable<object>)row).ToList()))
            {
                List<MatchingQueryFilterCondition> met = conditions.Select(condition =>
                {
                    int column = columns.FindIndex(name => string.Equals(name, condition.ColumnName, StringComparison.OrdinalIgnoreCase));
                    string value = column < 0 || row[column] == null ? null : Convert.ToString(row[column], CultureInfo.InvariantCulture);
                    return new MatchingQueryFilterCondition { Condition = condition, ValueFound = value };
                }).Where(match => Meets(match.ValueFound, match.Condition)).ToList();
                if (filter.NotifyWhenAllFieldsMatch ? met.Count == conditions.Count && met.Count > 0 : met.Count > 0)
                {
                    found.AddRange(met);
                }
            }
            return found;
        }

        /// <summary>
        /// Whether a value meets a condition: compared as numbers when both are numbers, as times when
        /// both are times, else as text ignoring case; "contains" looks for the condition's text, the
        /// "in" signs take the condition's value as a list separated by commas or semicolons.
        /// </summary>
        private static bool Meets(string value, SqlServerQueryFilterCondition condition)
        {
            if (value == null || condition.Value == null)
            {
                return false;
            }
            string[] list = condition.Value.Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries).Select(item => item.Trim()).ToArray();
            switch (condition.Sign)
            {
                case SqlServerQueryFilterConditionSign.EQUALS:
                    return Compare(value, condition.Value) == 0;
                case SqlServerQueryFilterConditionSign.NotEquals:
                    return Compare(value, condition.Value) != 0;
                case SqlServerQueryFilterConditionSign.GREATER_THAN:
                    return Compare(value, condition.Value) > 0;
                case SqlServerQueryFilterConditionSign.GREATER_THAN_OR_EQUALS:
                    return Compare(value, condition.Value) >= 0;
                case SqlServerQueryFilterConditionSign.LESS_THAN:
                    return Compare(value, condition.Value) < 0;
                case SqlServerQueryFilterConditionSign.LESS_THAN_OR_EQUALS:
                    return Compare(value, condition.Value) <= 0;
                case SqlServerQueryFilterConditionSign.CONTAINS:
                    return value.IndexOf(condition.Value, StringComparison.OrdinalIgnoreCase) >= 0;
                case SqlServerQueryFilterConditionSign.NotLike:
                    return value.IndexOf(condition.Value, StringComparison.OrdinalIgnoreCase) < 0;
                case SqlServerQueryFilterConditionSign.CONTAINS_IN:
                    return list.Any(item => value.IndexOf(item, StringComparison.OrdinalIgnoreCase) >= 0);
                case SqlServerQueryFilterConditionSign.EQUALS_IN:
                    return list.Any(item => Compare(value, item) == 0);
                default:
                    return false;
            }
        }

        private static int Compare(string value, string other)
        {
            decimal number, otherNumber;
            DateTime time, otherTime;
            if (decimal.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number) && decimal.TryParse(other, NumberStyles.Float, CultureInfo.InvariantCulture, out otherNumber))
            {
                return number.CompareTo(otherNumber);
            }
            if (DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.None, out time) && DateTime.TryParse(other, CultureInfo.InvariantCulture, DateTimeStyles.None, out otherTime))
            {
                return time.CompareTo(otherTime);
            }
            return string.Compare(value, other, StringComparison.OrdinalIgnoreCase);
        }

        private static SqlServerLog ToLog(Dictionary<string, object> log)
        {
            return new SqlServerLog { Id = (int)Number(log, "Id"), Date = Time(log, "Date") ?? DateTime.MinValue, Size = (long)Number(log, "Size") };
        }

        private static IEnumerable<object> Values(Dictionary<string, object> item, string name)
        {
            return (IEnumerable<object>)item[name];
        }

        private static IEnumerable<Dictionary<string, object>> Items(Dictionary<string, object> item, string name)
        {
            return Values(item, name).Select(value => new Dictionary<string, object>((IDictionary<string, object>)value, StringComparer.OrdinalIgnoreCase));
        }

        private static string Text(Dictionary<string, object> item, string name)
        {
            object value;
            return item.TryGetValue(name, out value) && value != null ? Convert.ToString(value, CultureInfo.InvariantCulture) : null;
        }

        private static double Number(Dictionary<string, object> item, string name)
        {
            object value;
            return item.TryGetValue(name, out value) && value != null ? Convert.ToDouble(value, CultureInfo.InvariantCulture) : 0;
        }

        private static DateTime? Time(Dictionary<string, object> item, string name)
        {
            string text = Text(item, name);
            return text == null ? (DateTime?)null : DateTime.Parse(text, CultureInfo.InvariantCulture);
        }

        private static SqlServerAgentJob.SQLJobRunStatus RunStatus(Dictionary<string, object> item, string name)
        {
            SqlServerAgentJob.SQLJobRunStatus status;
            return Enum.TryParse(Text(item, name), out status) ? status : SqlServerAgentJob.SQLJobRunStatus.Unknown;
        }
    }
}

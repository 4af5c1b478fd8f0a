using System;
using System.Collections.Generic;
using System.Data;
using RalleZa.Service.Configuration.Management.MicrosoftSQL;
using RalleZa.Types;

namespace RalleZa.Service.Configuration
{
    public partial class DbSQLServerConnection : DbConnection, IDisposable
    {
        public DbSQLServerConnection(string server, string instance, string username, string password, bool windowsAuthentication, int? connectionTimeout, Func<string, bool> isNotificationBlocked)
        {
            throw new NotImplementedException();
        }

        public DbSQLServerConnection(string connectionString)
        {
            throw new NotImplementedException();
        }

        public event Action<LongRunningQuery> OnLongQueryExecution;

        public event Action<DatabaseSpaceUsage> OnHighDatabaseSize;

        public event Action<SqlServerQueryFilter, Exception> OnQueryFilterError;

        public event Action<SqlServerQueryFilter, List<MatchingQueryFilterCondition>> OnQueryFilterMatch;

        public int HighDatabaseSizePercentage { get; set; }

        public int LongQueryTimeInMinutes { get; set; }

        public bool NotifyHighDatabaseSize { get; set; }

        public bool NotifyLongQueryExecutionTime { get; set; }

        public bool NotifyQueryFilters { get; set; }

        public List<SqlServerQueryFilter> QueryFilters { get; set; }

        public bool NotificationChecksEnabled { get; set; }

        public void UpdateConnectionString(string connectionString) => throw new NotImplementedException();

        public override DbServer GetServerInfo() => throw new NotImplementedException();

        public override List<DbDatabase> GetDatabases(bool includeSystemDatabases) => throw new NotImplementedException();

        public override List<DbTable> GetTables(string databaseName) => throw new NotImplementedException();

        public string GetServerLogData(int logId) => throw new NotImplementedException();

        public SqlQueryResult RunQuery(string databaseName, string query) => throw new NotImplementedException();

        public DataTable GetQueryDataTable(string databaseName, string query) => throw new NotImplementedException();

        public DataTable TestConnectionString(string query) => throw new NotImplementedException();

        public SqlServerAgent GetSqlServerAgentData() => throw new NotImplementedException();

        public SqlServerAgentJobInfo GetSqlServerAgentJobData(Guid jobId) => throw new NotImplementedException();

        public bool RunSqlServerAgentJob(Guid jobId) => throw new NotImplementedException();

        public bool StopSqlServerAgentJob(Guid jobId) => throw new NotImplementedException();

        public string GetSqlServerAgentLogData(int logId) => throw new NotImplementedException();

        public string GetSqlServerAgentJobHistory(Guid jobId) => throw new NotImplementedException();

        public void Dispose() => throw new NotImplementedException();
    }
}

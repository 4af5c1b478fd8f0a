using System.Collections.Generic;
using RalleZa.Types;

namespace RalleZa.Service.Configuration
{
    /// <summary>A database server the agent reads: the server, its databases and their tables.</summary>
    public abstract class DbConnection
    {
        public abstract DbServer GetServerInfo();

        public abstract List<DbDatabase> GetDatabases(bool includeSystemDatabases);

        public abstract List<DbTable> GetTables(string databaseName);
    }
}

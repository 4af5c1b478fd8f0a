using System;
using System.Collections.Generic;
using System.Linq;
using RalleZa.Types;

namespace RalleZa.Service.Configuration
{
    /// <summary>The SQL Server queries kept as bookmarks, in one list for all databases.</summary>
    public static partial class RuntimeSettings
    {
        private static readonly object sqlQueryBookmarksSync = new object();

        /// <summary>The bookmarks of one database.</summary>
        public static List<SqlQueryBookmark> GetSQLQueryBookmarks(string databaseName)
        {
            return GetList<SqlQueryBookmark>("SQLServerQueryBookmarks")
                .Where(bookmark => string.Equals(bookmark.DatabaseName, databaseName, StringComparison.OrdinalIgnoreCase)).ToList();
        }

        /// <summary>Keeps a query of a database under a name, with a new id.</summary>
        public static void AddSQLServerQueryBookmark(string databaseName, string name, string query)
        {
            lock (sqlQueryBookmarksSync)
            {
                List<SqlQueryBookmark> bookmarks = GetList<SqlQueryBookmark>("SQLServerQueryBookmarks");
                bookmarks.Add(new SqlQueryBookmark { Id = Guid.NewGuid().ToString(), DatabaseName = databaseName, Name = name, Query = query });
                SetObject("SQLServerQueryBookmarks", bookmarks);
            }
        }

        /// <summary>Removes the bookmark with this id.</summary>
        public static void DeleteSQLServerQueryBookmark(string id)
        {
            lock (sqlQueryBookmarksSync)
            {
                List<SqlQueryBookmark> bookmarks = GetList<SqlQueryBookmark>("SQLServerQueryBookmarks");
                bookmarks.RemoveAll(bookmark => bookmark.Id == id);
                SetObject("SQLServerQueryBookmarks", bookmarks);
            }
        }
    }
}

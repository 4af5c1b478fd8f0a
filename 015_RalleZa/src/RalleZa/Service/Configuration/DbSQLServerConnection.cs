using System.Data.SqlClient;

namespace RalleZa.Service.Configuration
{
    /// <summary>
    /// A connection to the SQL Server that the agent monitors.
    /// </summary>
    public partial class DbSQLServerConnection
    {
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
    }
}

using RalleZa.Types;
using System;

namespace RalleZa.Service.Configuration.Management.SCOM.Types
{
    /// <summary>
    /// An open alert that an alert check found for the first time.
    /// </summary>
    public class Alert
    {
        public String Id { get; set; }

        public String Name { get; set; }

        public SCOMAlertSeverity Severity { get; set; }

        public String MonitoringObjectName { get; set; }
    }
}

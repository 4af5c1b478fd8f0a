/*
 * Delivers registry query results of five kinds (read, action, search, import and export) to the
 * monitor service, tagging each with its query id. Every handler opens its own connection from the
 * MonitorService singleton, sends one report, writes a success trace and then disposes the
 * connection. An exception thrown while reporting is caught and traced together with the query id,
 * and it is not rethrown. CreateConnection runs outside the try, so an exception from creating the
 * connection does reach the caller.
 */
using System;
using RalleZa.Types.SystemRegistry;
using RalleZa.Types.SystemRegistry.Actions;
using RalleZa.Types.SystemRegistry.ImportExport;
using RalleZa.Types.SystemRegistry.Search;
using RalleZa.Types;
using RalleZa.Service.Configuration.Communication;

public sealed class RegistryResultForwarder : IRegistryResultHandler {
    public void OnReadResult(string queryId, RegistryReadResult result) {
        // A fresh connection for each result, which the using block disposes even when the report
        // throws.
        using (var channel = MonitorService.GetInstance().CreateConnection(true, default(ConnectionRequestor?))) {
            try {
                channel.ReportRegistryReadResult(queryId, result);

                // Runs only if the report returned without throwing. The query id sits between two
                // resolved strings.
                TraceLog.Trace(StringResolver.GetString(-3915012), StringResolver.GetString(-3915043) + queryId + StringResolver.GetString(-3802001), false);
            } catch (Exception ex) {
                // string.Format receives the query id as argument 0 and the exception as argument
                // 1.
                TraceLog.Trace(StringResolver.GetString(-3915012), string.Format(StringResolver.GetString(-3912396), queryId, ex), false);
            }
        }
    }

    /// <summary>
    /// Same flow as OnReadResult, but for action results, with its own trace texts.
    /// </summary>
    public void OnActionResult(string queryId, RegistryActionResult result) {
        using (var channel = MonitorService.GetInstance().CreateConnection(true, default(ConnectionRequestor?))) {
            try {
                channel.ReportRegistryActionResult(queryId, result);

                // Success trace for action results, written only after the report call returns.
                TraceLog.Trace(StringResolver.GetString(-3915012), StringResolver.GetString(-3912343) + queryId + StringResolver.GetString(-3802001), false);
            } catch (Exception ex) {
                TraceLog.Trace(StringResolver.GetString(-3915012), string.Format(StringResolver.GetString(-3912257), queryId, ex), false);
            }
        }
    }

    /// <summary>
    /// Same flow as OnReadResult, for search results.
    /// </summary>
    public void OnSearchResult(string queryId, RegistrySearchResult result) {
        using (var channel = MonitorService.GetInstance().CreateConnection(true, default(ConnectionRequestor?))) {
            try {
                channel.ReportRegistrySearchResult(queryId, result);

                // Trace written only after the search result was reported without an exception.
                TraceLog.Trace(StringResolver.GetString(-3915012), StringResolver.GetString(-3912206) + queryId + StringResolver.GetString(-3802001), false);
            } catch (Exception ex) {
                TraceLog.Trace(StringResolver.GetString(-3915012), string.Format(StringResolver.GetString(-3912256), queryId, ex), false);
            }
        }
    }

    /// <summary>
    /// Same flow as OnReadResult, for import results.
    /// </summary>
    public void OnImportResult(string queryId, RegistryImportResult result) {
        using (var channel = MonitorService.GetInstance().CreateConnection(true, default(ConnectionRequestor?))) {
            try {
                channel.ReportRegistryImportResult(queryId, result);

                TraceLog.Trace(StringResolver.GetString(-3915012), StringResolver.GetString(-3912699) + queryId + StringResolver.GetString(-3802001), false);
            } catch (Exception ex) {
                // The failure trace is the only sign of a failed import report, because the
                // exception is swallowed here.
                TraceLog.Trace(StringResolver.GetString(-3915012), string.Format(StringResolver.GetString(-3912629), queryId, ex), false);
            }
        }
    }

    /// <summary>
    /// Same flow as OnReadResult, for export results.
    /// </summary>
    public void OnExportResult(string queryId, RegistryExportResult result) {
        using (var channel = MonitorService.GetInstance().CreateConnection(true, default(ConnectionRequestor?))) {
            try {
                channel.ReportRegistryExportResult(queryId, result);

                TraceLog.Trace(StringResolver.GetString(-3915012), StringResolver.GetString(-3912562) + queryId + StringResolver.GetString(-3802001), false);
            } catch (Exception ex) {
                // Failure trace for export results, formatted with the query id and the exception.
                TraceLog.Trace(StringResolver.GetString(-3915012), string.Format(StringResolver.GetString(-3912484), queryId, ex), false);
            }
        }
    }
}

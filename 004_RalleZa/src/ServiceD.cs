/*
 * Serves the service's SCOM, ERA, login and remote-desktop requests and builds notifications from
 * the SCOM and ERA managers' events. Most request handlers turn the raw argument separator into
 * its encoded form, split the result on '|', get a cached manager from GetScomManager or
 * GetEraManager, and pass the manager's answer to the matching requestManager setter. Slow
 * operations run on Task.Factory tasks with their own try/catch, because the handler's catch
 * cannot see exceptions thrown inside the task. The scomManager and eraManager fields are shared
 * by the getters, the stop methods and the module-maintenance methods; a getter creates a manager
 * on first use and refreshes its settings on every later call. Exceptions are logged, not
 * rethrown.
 */
using ELLEDEX.Framework.Utils;
using RalleZa;
using RalleZa.CommandHandlers.Automation;
using RalleZa.CommandHandlers.Communication;
using RalleZa.Service;
using RalleZa.Service.Configuration;
using RalleZa.Service.Configuration.Management.ERA;
using RalleZa.Service.Configuration.Management.ERA.Types.Proxy;
using RalleZa.Service.Configuration.Management.Login;
using RalleZa.Service.Configuration.Management.SCOM;
using RalleZa.Service.Configuration.Management.SCOM.Types;
using RalleZa.Types;
using System;
using System.Collections.Generic;
using System.ServiceProcess;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;

public sealed partial class
    MonitorService : ServiceBase, IRuleChecker,
        INotificationFilter, IErrorReporter, ICommandService, IDisposable
{
    /// <summary>
    /// Handles a task-results query: it reads a monitored object id, a monitoring object id and an
    /// optional cutoff time from the arguments, queries the SCOM manager synchronously and stores
    /// the result through requestManager.
    /// </summary>
    private void HandleScomTaskResults(Request
        e)
    {
        try
        {
            var manager =
                GetScomManager();

            // Each occurrence of the raw separator constant is replaced by the encoded constant
            // before the split on '|', so only the encoded form's '|' characters become token
            // boundaries.
            var args =
                e.Arguments.Replace(RalleZa
                    .Constants
                    .RequestArgumentsSeparatorRaw,
                    RalleZa.Constants
                        .RequestArgumentsSeparatorEncoded);
            var tokens =
                args.Split('|');
            // Tokens 0 to 2 are read without a length check; with fewer than three tokens the
            // indexer throws IndexOutOfRangeException, and the catch below logs it.
            var monitoredObjectId =
                tokens[0];
            var monitoringObjectId =
                tokens[1];
            DateTime
                dateTime;
            // A blank third token gives null, meaning no cutoff. A token DateTime.TryParse accepts
            // under the current culture gives that time. Anything else also gives null instead of
            // rejecting the request, so a malformed date silently widens the query.
            var until =
                string.IsNullOrWhiteSpace(
                    tokens[2])
                    ? (DateTime?)
                    null
                    : DateTime.TryParse(
                        tokens
                            [2],
                        out dateTime)
                        ? (DateTime?)
                        dateTime
                        : null;
            // The manager is queried on the calling thread, so a slow SCOM server delays this
            // handler until the results have been stored.
            requestManager
                .SetSCOMMonitoredObjectTaskResults(
                    manager
                        .GetMonitoredObjectTaskResults(
                            monitoredObjectId,
                            monitoringObjectId,
                            until));
        }
        catch (Exception
            ex)
        {
            // Any failure, whether a short token list, a connection error or a query error, is
            // only logged, so nothing is stored for this request.
            LogException(ex);
        }
    }

    /// <summary>
    /// Handles a request for the details of one task result. It needs three tokens: the monitored
    /// object id, the monitoring object id and the task result id. All are passed to the manager as
    /// strings, without parsing.
    /// </summary>
    private void HandleScomTaskResultDetails(
        Request
            e)
    {
        try
        {
            var
                manager =
                    GetScomManager();

            var
                args =
                    e.Arguments
                        .Replace(RalleZa
                            .Constants
                            .RequestArgumentsSeparatorRaw,
                            RalleZa
                                .Constants
                                .RequestArgumentsSeparatorEncoded);
            var
                tokens =
                    args.Split('|');
            var
                monitoredObjectId =
                    tokens[0];
            var
                monitoringObjectId =
                    tokens[1];
            var
                taskResultId =
                    tokens[2];
            // As with the other synchronous SCOM queries, the manager's result goes straight to
            // requestManager and is not checked here.
            requestManager
                .SetSCOMMonitoredObjectTaskResultDetails(manager
                    .GetMonitoredObjectTaskResultDetails(
                        monitoredObjectId,
                        monitoringObjectId,
                        taskResultId));
        }
        catch (Exception
            ex)
        {
            LogException(ex);
        }
    }

    /// <summary>
    /// Handles a request for the most recent task result of a monitored object. Only the first two
    /// tokens are used, and any further tokens are ignored.
    /// </summary>
    private void HandleScomLatestTaskResult(
        Request
            e)
    {
        try
        {
            var
                manager =
                    GetScomManager();

            var
                args =
                    e.Arguments
                        .Replace(RalleZa
                            .Constants
                            .RequestArgumentsSeparatorRaw,
                            RalleZa
                                .Constants
                                .RequestArgumentsSeparatorEncoded);
            var tokens = args.Split('|');

            var
                monitoredObjectId =
                    tokens[0];
            var
                monitoringObjectId =
                    tokens[1];
            // The two ids are passed through unchanged; a missing second token throws before the
            // query runs.
            requestManager
                .SetSCOMLatestMonitoredObjectTaskResultDetails(
                    manager
                        .GetLatestMonitoredObjectTaskResultDetails(
                            monitoredObjectId,
                            monitoringObjectId));
        }
        catch (Exception
            ex)
        {
            LogException(ex);
        }
    }

    /// <summary>
    /// Closes an alert in the background. The whole argument string goes to CloseAlert without
    /// separator replacement or splitting, so the request carries only the alert identifier.
    /// </summary>
    private void
        HandleScomCloseAlert(
            Request
                e)
    {
        try
        {
            // The manager is fetched on the calling thread, before the task starts, so
            // connection-setting errors reach the outer catch and the task always has a non-null
            // manager.
            var
                manager =
                    GetScomManager();
            Task.Factory
                .StartNew(() =>
                {
                    // This inner catch is needed because an exception thrown inside a Task.Factory
                    // task is not seen by the enclosing try block.
                    try
                    {
                        manager
                            .CloseAlert(
                                e.Arguments);
                    }
                    catch (Exception
                        ex)
                    {
                        LogException(ex);
                    }
                });
        }
        catch (Exception
            ex)
        {
            LogException(ex);
        }
    }

    /// <summary>
    /// Hands a queued SCOM request to a ScomMonitoredObjectCommand, which carries the request and
    /// the manager into a background task.
    /// </summary>
    private void
        HandleScomQueuedRequest(
            Request
                e)
    {
        // The command object and its Request are set before the try block, so they exist even if
        // getting the manager fails. In that case the task is never started.
        var
            command =
                new ScomMonitoredObjectCommand();
        command.Request = e;
        try
        {
            command.Manager =
                GetScomManager();
            // Execute9 runs on a separate task with no continuation here, so exceptions inside it
            // must be handled by the command itself.
            Task.Factory
                .StartNew(command.Execute9);
        }
        catch (Exception
            ex)
        {
            LogException(ex);
        }
    }

    /// <summary>
    /// Runs a queued operation through an EraQueuedRequestState, although the Manager it is given
    /// comes from GetScomManager.
    /// </summary>
    private void
        HandleScomQueuedOperation(
            Request
                e)
    {
        var
            state =
                new EraQueuedRequestState();
        state.Request = e;
        try
        {
            state.Manager =
                GetScomManager();
            // Execute8 runs asynchronously; this method returns as soon as the task has been
            // scheduled.
            Task.Factory
                .StartNew(state.Execute8);
        }
        catch (Exception
            ex)
        {
            LogException(ex);
        }
    }

    /// <summary>
    /// Starts a task on a monitored object in the background. Token 0 is the monitored object id
    /// and token 1 is the task id.
    /// </summary>
    private void
        HandleScomStartTask(
            Request
                e)
    {
        try
        {
            var
                manager =
                    GetScomManager();
            Task.Factory
                .StartNew(() =>
                {
                    try
                    {
                        // Parsing happens inside the task, so a short argument list is logged by
                        // the inner catch and not by the outer one.
                        var
                            tokens =
                                e.Arguments.Replace(
                                    Constants
                                        .RequestArgumentsSeparatorRaw,
                                    Constants
                                        .RequestArgumentsSeparatorEncoded)
                                    .Split('|');
                        var
                            monitoredObjectId =
                                tokens[0];
                        var
                            taskId =
                                tokens[1];
                        manager
                            .StartMonitoredObjectTask(
                                monitoredObjectId,
                                taskId);
                    }
                    catch (Exception
                        ex)
                    {
                        LogException(ex);
                    }
                });
        }
        catch (Exception
            ex)
        {
            LogException(ex);
        }
    }

    /// <summary>
    /// Runs a command against a task result in the background. Token 0 is the task result id and
    /// token 1 is a numeric command code.
    /// </summary>
    private void
        HandleScomExecuteTaskCommand
            (Request
                e)
    {
        try
        {
            var
                manager =
                    GetScomManager();

            Task.Factory
                .StartNew(() =>
                {
                    try
                    {
                        var
                            tokens =
                                e.Arguments.Replace(
                                    Constants
                                        .RequestArgumentsSeparatorRaw,
                                    Constants
                                        .RequestArgumentsSeparatorEncoded)
                                    .Split('|');
                        var
                            id =
                            tokens[0];
                        // int.Parse throws on non-numeric text, but the cast to
                        // SCOMMonitoredObjectTaskResultCommand accepts any integer, including one
                        // with no named member.
                        var
                            command =
                                (SCOMMonitoredObjectTaskResultCommand)int.Parse(
                                    tokens[1]);
                        manager
                            .ExecuteMonitoredObjectTaskResultCommand(
                                id,
                                command);
                    }
                    catch (Exception
                        ex)
                    {
                        LogException(ex);
                    }
                });
        }
        catch (Exception
            ex)
        {
            LogException(ex);
        }
    }

    /// <summary>
    /// Runs a synchronous SCOM search. Token 0 is the search text and token 1 is an integer cast to
    /// SCOMSearchFilter.
    /// </summary>
    private void HandleScomSearch(
        Request e)
    {
        try
        {
            var
                manager =
                    GetScomManager();

            var
                args =
                    e.Arguments
                        .Replace(RalleZa
                            .Constants
                            .RequestArgumentsSeparatorRaw,
                            RalleZa
                                .Constants
                                .RequestArgumentsSeparatorEncoded);
            var
                tokens =
                    args.Split('|');
            var
                searchText =
                    tokens[0];
            // As with the task commands, the enum cast does not validate the number; only a
            // non-numeric token fails, and that is caught and logged below.
            var
                filter =
                    (SCOMSearchFilter)int.Parse(
                        tokens[1]);
            requestManager
                .SetSCOMSearchResults(manager
                    .Search(
                        searchText,
                        filter));
        }
        catch (Exception
            ex)
        {
            LogException(ex);
        }
    }

    /// <summary>
    /// Handler subscribed to the SCOM manager's AlertsTriggered event. It builds a single
    /// notification that lists alerts and/or warnings, depending on two runtime switches, and
    /// passes it to ShouldNotify.
    /// </summary>
    private void NotifyScomAlerts(
        List<Alert>
            alerts,
        List<Alert
        > warnings)
    {
        try
        {
            var
                sendNotificationOnAlerts
                    = RuntimeSettings
                        .SendNotificationOnSCOMAlerts;
            var
                sendNotificationOnWarnings
                    = RuntimeSettings
                        .SendNotificationOnSCOMWarnings;
            // Exits when both switches are off, when either list is null, or when both lists are
            // empty. After this point both lists are non-null and at least one is non-empty.
            if ((!sendNotificationOnAlerts &&
                 !sendNotificationOnWarnings) ||
                (alerts == null)
                || (warnings == null)
                || ((alerts.Count == 0)
                    && (warnings.Count == 0)))
            {
                return;
            }

            // Exits when only warnings arrived but warning notifications are off; the next check
            // does the same for alerts. This keeps a notification without a usable list from being
            // sent.
            if ((alerts.Count == 0) &&
                !sendNotificationOnWarnings)
            {
                return;
            }

            if ((warnings.Count == 0) &&
                !sendNotificationOnAlerts)
            {
                return;
            }

            // The notification key is an empty string here, while the ERA threat notification uses
            // a per-client key.
            var
                notification =
                    new Notification(
                        NotificationType
                            .
                            SCOM_ALERTS_TRIGGERED,
                        string.Empty);
            NotificationMessage
                title = null;
            // Picks a title for a single-category case. For example, with 3 alerts, 0 warnings and
            // both switches on, the first branch matches because warnings.Count is 0. With 0
            // alerts, 2 warnings and alerts switched off, the else branch matches.
            if ((alerts.Count > 0)
                && sendNotificationOnAlerts
                && (!sendNotificationOnWarnings
                    || (warnings.Count
                        == 0)))
            {
                title
                    = new NotificationMessage
                    (NotificationTemplate
                            .SCOM_ALERTS_TRIGGERED,
                        alerts
                            .Count,
                        alerts
                            .Count
                            .ToString(),
                        RuntimeSettings
                            .ComputerName,
                        RuntimeSettings
                            .GroupName);
            }
            else if ((warnings.Count > 0)
                     && sendNotificationOnWarnings
                     && (!sendNotificationOnAlerts
                         || (alerts.Count
                             == 0)))
            {
                title
                    = new NotificationMessage
                    (NotificationTemplate
                            .SCOM_WARNINGS_TRIGGERED,
                        warnings
                            .Count,
                        warnings
                            .Count
                            .ToString(),
                        RuntimeSettings
                            .ComputerName,
                        RuntimeSettings
                            .GroupName);
            }

            // When both lists are non-empty and both switches are on, neither earlier branch has
            // matched, and this block sets the combined title.
            if ((alerts.Count > 0)
                && (warnings.Count > 0)
                && sendNotificationOnAlerts
                && sendNotificationOnWarnings)
            {
                title
                    = new NotificationMessage
                    (NotificationTemplate
                            .SCOM_ALERTS_AND_WARNINGS,
                        alerts
                            .Count
                            .ToString(),
                        warnings
                            .Count
                            .ToString(),
                        RuntimeSettings
                            .ComputerName,
                        RuntimeSettings
                            .GroupName);
                // A single alert takes precedence over a single warning. With 1 alert and 1
                // warning the SCOM_WARNINGS_AND_ALERT_TRIGGERED template is chosen, and the
                // warning-singular branch is skipped.
                if (alerts.Count
                    == 1)
                {
                    title
                        = new NotificationMessage
                        (NotificationTemplate
                                .SCOM_WARNINGS_AND_ALERT_TRIGGERED,
                            warnings
                                .Count,
                            alerts
                                .Count
                                .ToString(),
                            warnings
                                .Count
                                .ToString(),
                            RuntimeSettings
                                .ComputerName,
                            RuntimeSettings
                                .GroupName);
                }
                else if (warnings
                         .Count
                         == 1)
                {
                    title
                        = new NotificationMessage
                        (NotificationTemplate
                                .SCOM_ALERTS_AND_WARNING_TRIGGERED,
                            alerts
                                .Count,
                            alerts
                                .Count
                                .ToString(),
                            warnings
                                .Count
                                .ToString(),
                            RuntimeSettings
                                .ComputerName,
                            RuntimeSettings
                                .GroupName);
                }
            }

            // The title stays null in cases such as 2 alerts and 3 warnings with only alerts
            // switched on, because none of the branches above match; the notification is then sent
            // without a title.
            if (title != null)
            {
                notification
                    .AddTitle(
                        title);
            }

            // Lists alert names under a header that carries the total count, but caps the named
            // entries at five.
            if (sendNotificationOnAlerts &&
                (alerts.Count
                 > 0))
            {
                notification
                    .AddMessage(
                        new NotificationMessage
                            (
                                NotificationTemplate.SCOM_ALERTS_ALERT_NAMES,
                                alerts
                                    .Count));

                var
                    cnt = 0;
                foreach (
                    var
                        alert in alerts)
                {
                    notification
                        .AddMessage(
                            new NotificationMessage(NotificationTemplate.NAME, alert.Name));
                    cnt++;
                    // The loop stops after the fifth name, and cnt holds how many names were
                    // added.
                    if (cnt >= 5)
                    {
                        break;
                    }
                }

                // The remainder is reported as a count. For example, 8 alerts give 5 names and
                // then "more" = 8 − 5 = 3.
                if (alerts.Count > cnt)
                {
                    var
                        more =
                            alerts
                                .Count
                            -
                            cnt;
                    notification
                        .AddMessage(
                            new NotificationMessage
                                (
                                    NotificationTemplate
                                        .MORE_N_ALERTS_TRIGGERED,
                                    more
                                        .ToString()));
                }
            }

            // The warning list uses the same five-name cap and remainder count as the alert list
            // above.
            if (sendNotificationOnWarnings
                && (warnings.Count > 0))
            {
                notification
                    .AddMessage(
                        new NotificationMessage(
                            NotificationTemplate
                                .SCOM_WARNINGS_WARNING_NAMES,
                            warnings
                                .Count));

                var
                    cnt
                        = 0;
                foreach (
                    var
                        warning in warnings)
                {
                    notification
                        .AddMessage(
                            new NotificationMessage(NotificationTemplate.NAME, warning.Name));
                    cnt++;
                    if (cnt >= 5)
                    {
                        break;
                    }
                }

                if (warnings.Count > cnt)
                {
                    var
                        more
                            = warnings
                                .Count
                              -
                              cnt;
                    notification
                        .AddMessage(
                            new NotificationMessage
                                (
                                    NotificationTemplate
                                        .MORE_N_ALERTS_TRIGGERED,
                                    more
                                        .ToString()));
                }
            }

            // Every notification that gets this far ends with the same closing line, whatever its
            // title.
            notification
                .AddMessage(
                    new NotificationMessage(NotificationTemplate.CHECK_SCOM_FOR_DETAILS));

            // Passes the finished notification on; any failure in building or sending it is caught
            // below and only logged.
            ShouldNotify(
                notification,
                false);
        }
        catch (Exception
            ex)
        {
            LogException(ex);
        }
    }

    /// <summary>
    /// Stops the cached SCOM manager's alert checks, detaches this service's alert handler and
    /// clears the field, so that the next GetScomManager call builds a fresh manager.
    /// </summary>
    private void
        StopScomManager()
    {
        try
        {
            if (scomManager
                != null)
            {
                LogMessage(
                    SCOMResources
                        .ScomManagerStopAlertCheckRequest);
                // Alert checks are stopped before the handler is removed, so events raised while
                // the checks shut down are still handled.
                scomManager
                    .StopAlertChecks();
                scomManager
                    .AlertsTriggered
                    -= NotifyScomAlerts;
                LogMessage(
                    SCOMResources
                        .ScomManagerStopAlertCheckCompletedRequest);
            }
        }
        catch
        {
        }
        finally
        {
            // The field is cleared in finally, so even when stopping throws, the old instance is
            // never reused.
            scomManager
                = null;
        }
    }

    /// <summary>
    /// Returns the shared SCOM manager. It builds connection details from the current runtime
    /// settings on every call, so changed credentials take effect on the next request.
    /// </summary>
    private Manager
        GetScomManager()
    {
        ConnectionDetails
            cd;
        // With Windows authentication only the server name is passed; otherwise domain, username
        // and password are passed explicitly.
        if (RuntimeSettings
                .SCOMWindowsAuthentication)
        {
            cd
                = new ConnectionDetails(
                    RuntimeSettings
                        .SCOMServerName);
        }
        else
        {
            // The stored password is copied character by character into a SecureString, because
            // that is the type the ConnectionDetails constructor here takes.
            var
                ss
                    = new System
                        .Security
                        .SecureString();
            foreach (var
                ch
                in
                RuntimeSettings
                    .SCOMPassword)
            {
                ss
                    .AppendChar(
                        ch);
            }

            cd
                = new ConnectionDetails(
                    RuntimeSettings
                        .SCOMServerName,
                    RuntimeSettings
                        .SCOMDomain,
                    RuntimeSettings
                        .SCOMUsername,
                    ss);
        }

        // On first use (or after StopScomManager) a new Manager is created; otherwise the existing
        // one only receives the new connection details.
        if (scomManager
            == null)
        {
            scomManager
                = new Manager(
                    cd,
                    new FavoritesPersister());
            // The alert handler is attached only when the manager is created, so repeated calls
            // never subscribe NotifyScomAlerts twice to the same instance.
            scomManager
                .AlertsTriggered
                += NotifyScomAlerts;
        }
        else
        {
            scomManager
                .UpdateConnectionDetails(
                    cd);
        }

        return
            scomManager;
    }

    /// <summary>
    /// Returns the ERA overview through requestManager, or logs and does nothing when ERA
    /// monitoring is switched off.
    /// </summary>
    private void HandleEraOverview(
        Request e)
    {
        try
        {
            var
                manager
                    = GetEraManager();
            // GetEraManager returns null exactly when MonitorERA is false, so every ERA handler
            // checks for null before using the manager.
            if (manager
                == null)
            {
                LogMessage(
                    ERAResources
                        .ERADisabledRequest);
                return;
            }

            requestManager
                .SetERAOverview(manager
                    .GetOverview());
        }
        catch (Exception
            ex)
        {
            LogException(ex);
        }
    }

    /// <summary>
    /// Same pattern as the overview handler, applied to the license information.
    /// </summary>
    private void HandleEraLicenseInfo(
        Request e)
    {
        try
        {
            var
                manager
                    = GetEraManager();
            if (manager
                == null)
            {
                LogMessage(
                    ERAResources
                        .ERADisabledRequest);
                return;
            }

            requestManager
                .SetERALicenseInfo(manager
                    .GetLicenseInfo());
        }
        catch (Exception
            ex)
        {
            LogException(ex);
        }
    }

    /// <summary>
    /// Returns a page of ERA clients. Optional tokens give the start offset, the page size and a
    /// numeric filter, and each defaults to 0 when absent.
    /// </summary>
    private void
        HandleEraClients(
            Request
                e)
    {
        try
        {
            var
                manager
                    = GetEraManager();
            if (manager
                == null)
            {
                LogMessage(
                    ERAResources
                        .ERADisabledRequest);
                return;
            }

            var
                args
                    = e
                        .Arguments
                        .Replace(
                                Constants
                                    .RequestArgumentsSeparatorRaw,
                                Constants
                                    .RequestArgumentsSeparatorEncoded);
            var
                tokens
                    = args
                        .Split('|');
            var
                start
                    = 0;
            // String.Split always returns at least one element, so an empty argument string yields
            // a single empty token, which fails to parse here and ends the request as an invalid
            // start.
            if (tokens.Length != 0)
            {
                if (!int
                        .TryParse(
                            tokens
                                [0],
                            out start))
                {
                    LogMessage(
                        ERAResources
                            .ERAInvalidStartRequest);
                    return;
                }
            }

            var
                limit
                    = 0;
            // For example, tokens ["10", "25"] give start 10, limit 25 and filter 0, because the
            // third token is absent.
            if (tokens.Length
                > 1)
            {
                if (!int
                        .TryParse(
                            tokens
                                [1],
                            out limit))
                {
                    LogMessage(
                        ERAResources.ERAInvalidLimitRequest);
                    return;
                }
            }

            // A token that is present but not numeric is rejected with its own log message, while
            // an absent token keeps its default of 0.
            var
                filter
                    = 0;
            if (tokens.Length
                > 2)
            {
                if (!int
                        .TryParse(
                            tokens
                                [2],
                            out filter))
                {
                    LogMessage(
                        ERAResources
                            .ERAInvalidFilterRequest);
                    return;
                }
            }

            // The filter integer is cast to ERAClientFilter without a range check.
            requestManager
                .SetERAClients(manager
                    .GetClients(
                        start,
                        limit,
                        (ERAClientFilter
                            )
                        filter));
        }
        catch (Exception
            ex)
        {
            LogException(ex);
        }
    }

    /// <summary>
    /// Returns the details of one ERA client. The whole argument string must parse as an int id;
    /// otherwise the invalid-client-id message is logged.
    /// </summary>
    private void
        HandleEraClientDetails(
            Request
                e)
    {
        try
        {
            var
                manager
                    = GetEraManager();
            if (manager
                == null)
            {
                LogMessage(
                    ERAResources
                        .ERADisabledRequest);
                return;
            }

            int
                id;
            if (!int
                    .TryParse(
                        e
                            .Arguments,
                        out
                        id))
            {
                LogMessage(
                    ERAResources
                        .ERAInvalidClientIdRequest);
                return;
            }

            requestManager
                .SetERAClientDetails(manager
                    .GetClientDetails(
                        id));
        }
        catch (Exception
            ex)
        {
            LogException(ex);
        }
    }

    /// <summary>
    /// Runs an ERA client request in the background through an EraClientRequestState that carries
    /// the request and the manager.
    /// </summary>
    private void
        HandleEraClientAsync(
            Request
                e)
    {
        var
            state
                = new EraClientRequestState();
        state.Request = e;
        try
        {
            state.EraManager
                = GetEraManager();
            // When ERA is disabled this path logs a string taken from StringResolver, not the
            // ERADisabledRequest resource used by the sibling handlers.
            if (state.EraManager
                == null)
            {
                LogMessage(
                    StringResolver
                        .GetString(-3892550));
                return;
            }

            // ExecuteClientTask runs on its own task; exceptions inside it are not caught by this
            // method.
            Task.Factory
                .StartNew(state.ExecuteClientTask);
        }
        catch (Exception
            ex)
        {
            LogException(ex);
        }
    }

    /// <summary>
    /// Returns recent scans for one ERA client. Token 0 is the client id, kept as a string, and an
    /// optional token 1 is the result limit, which defaults to 0.
    /// </summary>
    private void HandleEraClientScans(
        Request e)
    {
        try
        {
            var
                manager = GetEraManager();
            if (manager == null)
            {
                LogMessage(
                    ERAResources
                        .ERADisabledRequest);
                return;
            }


            var args =
                e.Arguments
                    .Replace(Constants
                                .RequestArgumentsSeparatorRaw,
                        Constants
                            .RequestArgumentsSeparatorEncoded);
            var tokens =
                args.Split('|');
            if (tokens.Length < 1)
            {
                LogMessage(
                    ERAResources
                        .ERAInvalidClientIdRequest);
                return;
            }

            // The client id is passed through unparsed, unlike the scan-details handler, which
            // requires an integer id.
            var clientId =
                tokens[0];
            var limit = 0;
            if (tokens.Length > 1)
            {
                if (!int.TryParse(tokens[1], out limit))
                {
                    // A non-numeric limit is logged with a literal message key and the request is
                    // dropped.
                    LogMessage("eraclientscanlimit");
                    return;
                }
            }

            requestManager
                .SetERAClientScans(manager
                    .GetClientScans(
                        clientId,
                        limit));
        }
        catch (Exception
            ex)
        {
            LogException(ex);
        }
    }

    /// <summary>
    /// Returns the details of one scan. The whole argument string must be an int id, and failures
    /// are logged with the client-id message.
    /// </summary>
    private void
        HandleEraClientScanDetails(
            Request
                e)
    {
        try
        {
            var
                manager
                    = GetEraManager();
            if (manager
                == null)
            {
                LogMessage(
                    ERAResources
                        .ERADisabledRequest);
                return;
            }

            int
                id;
            if (!int
                    .TryParse(
                        e
                            .Arguments,
                        out
                        id))
            {
                LogMessage(
                    ERAResources
                        .ERAInvalidClientIdRequest);
                return;
            }

            requestManager
                .SetERAClientScanDetails(manager
                    .GetClientScanDetails(
                        id));
        }
        catch (Exception
            ex)
        {
            LogException(ex);
        }
    }

    /// <summary>
    /// Returns the shared ERA manager, or null when ERA monitoring is off. When ERA is off, an
    /// existing manager is left in place here; StopEraManager disposes it.
    /// </summary>
    private ERAManager GetEraManager()
    {
        if (!RuntimeSettings.MonitorERA)
        {
            return
                null;
        }

        var
            server
                = RuntimeSettings
                    .ERAServerName;
        var
            username
                = RuntimeSettings
                    .ERAUsername;
        var
            password
                = RuntimeSettings
                    .ERAPassword;
        var
            port
                = RuntimeSettings
                    .ERAPort;
        var
            windowsAuthenticationEnabled
                = RuntimeSettings
                    .ERAWindowsAuthentication;
        var
            notificationChecksEnabled
                = RuntimeSettings
                    .SendNotificationOnERAClientThreat;
        // A new manager is created once and subscribed to OnNewClientThreat. Later calls copy the
        // current settings onto the existing instance, so no second subscription is made.
        if (eraManager
            == null)
        {
            eraManager
                = new ERAManager(
                    server,
                    username,
                    password,
                    port,
                    windowsAuthenticationEnabled);
            eraManager
                .OnNewClientThreat
                +=
                HandleEraClientThreat;
        }
        else
        {
            eraManager.Server
                =
                server;
            eraManager.Username
                =
                username;
            eraManager.Password
                =
                password;
            eraManager.Port
                =
                port;
            eraManager
                .
                WindowsAuthentication
                =
                windowsAuthenticationEnabled;
        }

        // The threat-notification switch is applied on every call, whether the manager was just
        // created or reused.
        eraManager
            .
            NotificationChecksEnabled
            =
            notificationChecksEnabled;

        return
            eraManager;
    }

    /// <summary>
    /// Keeps the ERA module in step with the MonitorERA setting: it installs the module, or creates
    /// and refreshes the manager, when monitoring is on, and disposes the manager when monitoring
    /// is off.
    /// </summary>
    private void EnsureEraModule()
    {
        try
        {
            if (RuntimeSettings.MonitorERA)
            {
                var
                    moduleDownloader
                        = GetModuleDownloader();
                // The manager is not created in the same call as a fresh install; the else branch
                // only runs once the module is already installed.
                if (!moduleDownloader
                    .IsModuleInstalled(ServerModuleType.ERA, false, false))
                {
                    moduleDownloader
                        .InstallModule(ServerModuleType.ERA);
                }
                else
                {
                    // The return value is discarded; the call matters because it creates or
                    // refreshes the eraManager field.
                    GetEraManager();
                }
            }
            else if ((eraManager
                      != null))
            {
                StopEraManager();
            }
        }
        catch (Exception
            ex)
        {
            // Errors here are logged as plain text via ToString rather than through LogException.
            LogMessage(
                ex.ToString());
        }
    }

    /// <summary>
    /// Disposes the ERA manager and clears the field, so that GetEraManager creates a new instance
    /// later. It does nothing when no manager exists.
    /// </summary>
    private void
        StopEraManager()
    {
        if (eraManager
            == null)
        {
            return;
        }

        LogMessage(
            ERAResources.ERAManagerDisposingRequest);
        eraManager.Dispose();
        eraManager = null;
        LogMessage(
            ERAResources.ERAManagerDisposedRequest);
    }

    /// <summary>
    /// Handler for the ERA manager's OnNewClientThreat event. It builds one notification per
    /// reported threat, naming the client, its product and the threat.
    /// </summary>
    private void
        HandleEraClientThreat(
            ProxyERAClient
                client,
            ProxyERAThreat
                threat)
    {
        try
        {
            var
                sendNotificationOnThreatDetection
                    = RuntimeSettings
                        .SendNotificationOnERAClientThreat;
            // The settings are checked again here because the event can fire after monitoring or
            // notifications were switched off; null arguments are also ignored.
            if ((!RuntimeSettings
                     .MonitorERA)
                || (!sendNotificationOnThreatDetection)
                || (client
                    == null)
                || (threat
                    == null))
            {
                return;
            }

            // The key combines the notification type with the client id, so notifications for
            // different clients get distinct keys.
            var
                key
                    = NotificationType
                          .ERA_CLIENT_THREAT
                      +
                      Constants
                          .LogKeyValueSeparator
                      + client
                          .Id;
            var
                notification
                    = new Notification(
                        NotificationType
                            .ERA_CLIENT_THREAT,
                        key);
            var
                title
                    = new NotificationMessage(
                        NotificationTemplate.ERA_THREAT_DETECTED,
                        client
                            .Name,
                        client
                            .ProductName,
                        RuntimeSettings
                            .ComputerName,
                        RuntimeSettings
                            .GroupName);
            // The title message is also added as the first body line, so it appears both as the
            // heading and in the body text.
            notification
                .AddTitle(title);
            notification
                .AddMessage(title);
            notification
                .AddMessage(
                    new NotificationMessage
                        (
                            NotificationTemplate.ERA_THREAT_NAME,
                            threat
                                .Threat));
            notification.AddMessage(
                new NotificationMessage(NotificationTemplate.NAME, threat.Name));
            notification
                .AddMessage(
                    new NotificationMessage(NotificationTemplate.ERA_VIEW_CLIENT_DETAILS));
            ShouldNotify(
                notification,
                false);
        }
        catch (Exception
            ex)
        {
            LogException(ex);
        }
    }

    /// <summary>
    /// Parses domain, username and password from the arguments and sends a login request in the
    /// background. This happens only when the credential provider and the login module are both
    /// installed.
    /// </summary>
    private void HandleLoginRequest(
        Request e)
    {
        try
        {
            if ((LoginManager
                     .IsCredentialProviderInstalled())
                && GetModuleDownloader()
                    .IsModuleInstalled(ServerModuleType.LoginProvider, false, false))
            {
                var
                    credential
                        = new
                            LoginCredentialSettings();
                try
                {
                    // The domain is everything before the first raw separator. If the separator is
                    // missing, IndexOf returns -1 and Substring throws, which the inner catch
                    // treats as invalid credentials.
                    var
                        i
                            = e
                                .Arguments
                                .IndexOf(
                                    Constants
                                        .RequestArgumentsSeparatorRaw);
                    var
                        domainName
                            = e
                                .Arguments
                                .Substring(
                                    0,
                                    i);
                    // The remainder starts 14 characters after the separator's position; the
                    // username and password are then split the same way inside that remainder.
                    var
                        usernamePassword
                            = e
                                .Arguments
                                .Substring(
                                    i
                                    + 14);
                    i
                        = usernamePassword
                            .IndexOf(
                                Constants
                                    .RequestArgumentsSeparatorRaw);
                    var
                        username
                            = usernamePassword
                                .Substring(
                                    0,
                                    i);
                    // The password is everything after the second split point, so it may itself
                    // contain further separator text.
                    var
                        password
                            = usernamePassword
                                .Substring(
                                    i
                                    + 14);
                    credential
                        .DomainName
                        = domainName;
                    credential
                        .Username
                        = username;
                    credential
                        .Password
                        = password;
                }
                catch (Exception
                    ex)
                {
                    LogMessage(
                        LoginResources.LoginManagerInvalidCredentialsRequest);
                    LogException(ex);
                    return;
                }

                // The credential is fully built before the task starts, and the task only sends
                // it; send failures are logged inside the task.
                Task.Factory
                    .StartNew(() =>
                    {
                        try
                        {
                            LoginManager
                                .SendLoginRequest(credential);
                        }
                        catch (Exception
                            ex)
                        {
                            LogException(ex);
                        }
                    });
            }
            else
            {
                // Logged when either the credential provider or the login module is missing.
                LogMessage(
                    LoginResources.LoginManagerNotSupportedRequest);
            }
        }
        catch (Exception
            ex)
        {
            LogException(ex);
        }
    }

    /// <summary>
    /// Reconciles the login credential provider with the current settings. It removes a legacy
    /// provider once, uninstalls the provider when login is off, and otherwise installs the module
    /// and then the provider.
    /// </summary>
    private void
        ManageCredentialProvider()
    {
        try
        {
            // The legacy uninstall is retried on every call until it succeeds, because the flag is
            // set only after UninstallV1IfExists returns normally.
            if (!legacyLoginUninstalled)
            {
                try
                {
                    LoginManager
                        .UninstallV1IfExists();
                    legacyLoginUninstalled
                        = true;
                }
                catch
                    (Exception
                        ex1)
                {
                    LogException(
                        ex1);
                }
            }

            // When the provider is not supported, nothing more is done; this includes not
            // uninstalling it.
            if (!LoginManager
                .IsCredentialProviderSupported())
            {
                return;
            }

            // Login must be present in SupportedFeatures and both enabled and displayed in the
            // settings. Otherwise an installed provider is removed and the method stops.
            if ((SupportedFeatures
                 ?.Login
                 != true)
                || !RuntimeSettings
                    .GetEnableLogin() ||
                !RuntimeSettings
                    .GetDisplayLogin())
            {
                if (LoginManager
                    .IsCredentialProviderInstalled())
                {
                    LogMessage(
                        LoginResources.LoginManagerUninstallStartRequest);
                    LoginManager
                        .Uninstall();
                    LogMessage(
                        LoginResources.LoginManagerUninstallCompletedRequest);
                }

                return;
            }

            var
                moduleDownloader
                    = GetModuleDownloader();
            // If the module is missing, it is installed only when IsModuleAvailable reports it;
            // when unavailable, the method returns quietly and tries again on a later call.
            if (!moduleDownloader
                .IsModuleInstalled(ServerModuleType.LoginProvider, false, false))
            {
                if (!moduleDownloader
                    .IsModuleAvailable(ServerModuleType.LoginProvider, 2))
                {
                    return;
                }

                if (
                    !moduleDownloader
                        .InstallModule(ServerModuleType.LoginProvider))
                {
                    LogMessage(
                        LoginResources.LoginManagerDeploymentFailedRequest);
                }
            }
            else
            {
                // Once the module is present, the provider itself is installed if it is not yet
                // registered.
                if (!LoginManager
                    .IsCredentialProviderInstalled())
                {
                    // Install attempts are limited to one per five minutes. For example, a call
                    // three minutes after the previous attempt sees TotalMinutes = 3 < 5 and
                    // returns.
                    if (lastCredentialInstallAttempt
                        .HasValue)
                    {
                        var
                            span
                                =
                                DateTime
                                    .Now
                                -
                                lastCredentialInstallAttempt
                                    .Value;
                        if (span
                                .TotalMinutes
                            < 5d)
                        {
                            return;
                        }
                    }

                    // The attempt time is recorded before installing, so a failed or throwing
                    // install still starts the five-minute wait.
                    lastCredentialInstallAttempt
                        =
                        DateTime
                            .Now;
                    LogMessage(
                        LoginResources.LoginManagerInstallStartRequest);
                    LoginManager
                        .InstallCredentialProvider();
                    LogMessage(
                        LoginResources.LoginManagerInstallCompletedRequest);
                }
            }
        }
        catch
            (Exception
                ex)
        {
            LogException(ex);
        }
    }


    /// <summary>
    /// Answers a remote-desktop agent query with an RDAgents response listing the registered user
    /// sessions. The response is always sent, with an error code, unless an exception occurs.
    /// </summary>
    private void
        HandleRemoteDesktopAgents(
            Request e)
    {
        try
        {
            // Defaults: no sessions, ErrorCode 0 and AgentAppVersion 2. The branches below change
            // ErrorCode or add fields.
            var rdAgents =
                new RDAgents
                {
                    RequestDeviceIdentifier =
                        e.MobileDeviceIdentifier,
                    AvailableRemoteSessions =
                        new List<RDAgent>(),
                    AgentAppVersion =
                        2,
                    ErrorCode =
                        0
                };
            // When remote control is disabled, the response carries ErrorCode 2 and a message, and
            // no sessions are listed.
            if (RuntimeSettings
                    .RemoteControlDisabled)
            {
                rdAgents.ErrorCode =
                    2;
                rdAgents.ErrorMessage
                    =
                    MonitorAgentResources
                        .RemoteControlDisabledRequest;
            }
            else
            {
                // When ShouldStop is true, ErrorCode 12 is set but sessions are still listed
                // below; only the normal path sets AgentLibsVersion.
                if (ShouldStop())
                {
                    rdAgents.ErrorCode =
                        12;
                }
                else
                {
                    rdAgents.AgentLibsVersion =
                        2015120101;
                }

                // With no communication server, the response has no sessions and AutoLoginEnabled
                // stays unset.
                if (communicationServer != null)
                {
                    foreach (var userAgent in communicationServer.GetRegisteredUserAgents())
                    {
                        var rdAgent = new RDAgent
                        {
                            ID = userAgent.Identifier,
                            Name = userAgent.Name,
                            Description = userAgent.Description,
                            IsActive = userAgent.IsActive,
                            IsConsoleSession =
                                userAgent.IsConsoleSession
                        };
                        // Active time is measured from the agent's start on the local clock; a
                        // negative span, meaning a start time in the future, is skipped.
                        var activeTime =
                            DateTime.Now -
                            userAgent.StartDateTime;
                        if (activeTime.TotalSeconds >= 0)
                        {
                            // TotalSeconds is truncated to int. For example, 3725.9 seconds
                            // becomes 3725 before formatting.
                            var activeTimeStr =
                                DateTimeString.
                                    ToDayHourMinuteSecondString(
                                        (int)
                                        activeTime
                                            .TotalSeconds);
                            if (
                                !string
                                    .IsNullOrWhiteSpace(
                                        activeTimeStr))
                            {
                                // The active time is appended to the description after a raw
                                // separator and an "active_for=" key, followed by a resolved
                                // suffix string.
                                rdAgent
                                        .Description
                                    =
                                    rdAgent
                                        .Description
                                    +
                                    Constants
                                        .
                                        RequestArgumentsSeparatorRaw
                                    + "active_for"
                                    + "="
                                    +
                                    activeTimeStr
                                    +
                                    StringResolver
                                        .GetString(-3905550);
                            }
                        }

                        rdAgents
                            .AvailableRemoteSessions
                            .Add(
                                rdAgent);
                    }

                    // Auto-login is reported as enabled only when login is a supported feature,
                    // login is enabled, and the login module is installed.
                    rdAgents
                            .AutoLoginEnabled
                        = AsmxOptFactory.From<bool>(
                            (SupportedFeatures
                                 ?.Login
                             ==
                             true) &&
                            RuntimeSettings
                                .GetEnableLogin()
                            && IsServerModuleInstalled(
                                ServerModuleType
                                    .LoginProvider));
                }
            }

            requestManager.SetRDAgents(
                rdAgents);
        }
        catch (Exception
            ex)
        {
            LogException(ex);
        }
    }

    /// <summary>
    /// Parses a timeout, a sample count and a list of targets from the encoded arguments, then runs
    /// an RdScoreReporter in the background to measure and report.
    /// </summary>
    private void
        HandleRemoteControlCommand(
            Request e)
    {
        var
            reporter =
                new RdScoreReporter();
        // The owner link is set before any checks; the reporter is used only if every check below
        // passes.
        reporter.owner = this;

        try
        {
            // ShouldStop is checked before parsing and again just before the task is started, so a
            // stop that arrives during parsing still prevents the task.
            if (ShouldStop())
            {
                return;
            }

            var decodedArguments =
                CommandSettings
                    .DecodeArguments(
                        e.Arguments);
            // At least three decoded arguments are required; a null or shorter result ends the
            // request silently, without a log entry.
            if (decodedArguments == null ||
                decodedArguments
                    .Length < 3)
            {
                return;
            }

            // The timeout must fit a ushort (0 to 65535); out-of-range or non-numeric text ends
            // the request silently.
            if (
                !ushort
                    .TryParse(
                        decodedArguments
                            [0],
                        out
                        reporter.TimeoutSeconds))
            {
                return;
            }

            // The sample count must fit a byte. For example, "300" fails to parse, and the request
            // is dropped.
            if (
                !byte
                    .TryParse(
                        decodedArguments
                            [1],
                        out
                        reporter.SampleCount))
            {
                return;
            }

            // The third argument is split on ';' into targets; empty segments are kept as empty
            // strings.
            reporter.MeasureTargets =
                decodedArguments
                    [2].Split(';');
            if (ShouldStop())
            {
                return;
            }

            Task.Factory
                .StartNew(reporter.MeasureAndReport);
        }
        catch
            (Exception
                ex)
        {
            LogException(ex);
        }
    }

    /// <summary>
    /// Installs the V2 remote-control agent module when remote desktop is enabled and displayed, no
    /// hold is active, V2 is supported, and the module is missing but available.
    /// </summary>
    private void EnsureRemoteDesktopModule()
    {
        try
        {
            if (!RuntimeSettings.GetEnableRemoteDesktop() ||
                !RuntimeSettings.GetDisplayRemoteDesktop())
            {
                return;
            }

            // A positive remoteDesktopHoldCount postpones the install to a later call.
            if (remoteDesktopHoldCount > 0)
            {
                return;
            }

            var moduleDownloader =
                GetModuleDownloader();
            if (DataFactory.IsRCV2Supported())
            {
                if (!moduleDownloader
                    .IsModuleInstalled(ServerModuleType.RemoteControlAgent, false, false))
                {
                    if (
                        moduleDownloader
                            .IsModuleAvailable(
                                ServerModuleType
                                    .RemoteControlAgent)
                    )
                    {
                        // remoteControlRunning is set before the DLLs are unloaded and stays true
                        // after a successful install. Each failure path below resets it.
                        remoteControlRunning = true;
                        try
                        {
                            // The steps run in order and short-circuit: unload the remote desktop
                            // DLLs, then unload the DLL wrapper, then install. A false result from
                            // any step stops the sequence.
                            if (!TryUnloadRemoteDesktopDlls()
                                || !rcAgentManager
                                    .UnloadDllWrapper()
                                || !moduleDownloader
                                    .InstallModule(ServerModuleType
                                    .RemoteControlAgent))
                            {
                                remoteControlRunning =
                                    false;
                                return;
                            }
                        }
                        catch
                        {
                            // An exception resets the flag before being rethrown to the outer
                            // catch, which logs it.
                            remoteControlRunning =
                                false;
                            throw;
                        }
                    }
                }
            }
        }
        catch
            (Exception
                ex)
        {
            LogException(ex);
        }
    }

    /// <summary>
    /// Asks the communication server to unload its remote desktop DLLs, and reports success when
    /// there is no server, so the install sequence can go ahead.
    /// </summary>
    private bool
        TryUnloadRemoteDesktopDlls()
    {
        if (communicationServer
            == null)
        {
            return
                true;
        }

        return
            communicationServer
                .UnloadRemoteDesktopDlls(
                );
    }
}

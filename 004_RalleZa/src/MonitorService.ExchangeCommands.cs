/*
 * Sets up SQL Server monitoring, answers performance counter and Exchange requests, and evaluates
 * performance counter alert conditions for the monitoring service. Request handlers read a
 * Request's Arguments string, which is sometimes split on ";;", call DataFactory, the counters
 * reader or the Exchange manager, and pass the result to requestManager. They catch and log
 * exceptions, so a malformed argument leaves a log entry and no result. Three fields are shared
 * across calls: sqlConnection, countersReader and lastNotificationTimes.
 * ConfigureSqlServerMonitoring attaches its event handlers only while sqlConnection is null, and
 * StopSqlServerMonitoring disposes the connection and nulls it so the next configure call rebuilds
 * it.
 */
using System;
using System.Collections.Generic;
using ELLEDEX.Framework.Utils;
using RalleZa;
using RalleZa.CommandHandlers.Automation;
using RalleZa.Service.Configuration;
using RalleZa.Service.Configuration.Profiles;
using RalleZa.Types;
using RalleZa.Types.PerformanceCounters;
using RalleZa.Types.Profiles;

public sealed partial class MonitorService
    : System.ServiceProcess.ServiceBase, IRuleChecker, INotificationFilter, IErrorReporter, ICommandService, IDisposable
{
    #region PrivateMethods

    /// <summary>
    /// Builds the connection and attaches the four event handlers only on the first call, or the
    /// first call after StopSqlServerMonitoring. Later calls only rebuild the connection string, so
    /// handlers are never attached twice. Both paths then copy thresholds, flags and filters from
    /// RuntimeSettings, so calling this again after a settings change is enough to apply them.
    /// </summary>
    private void ConfigureSqlServerMonitoring()
    {
        if(sqlConnection == null)
        {
            sqlConnection = CreateSqlServerConnection();

            // Every handler body sits in try/catch, so a failure while building a notification is
            // logged and does not propagate back into the connection code that raised the event.
            sqlConnection.OnLongQueryExecution += (e) =>
            {
                try
                {
                    int limit = RuntimeSettings.SqlServerLongQueryExecutionTime;
                    // The analysis id is the type plus a hash of the query text, so each distinct
                    // query gets its own id. A null query is hashed as the empty string rather
                    // than throwing.
                    string analysisId = NotificationType.SQL_SERVER_LONG_QUERY_EXECUTION_TIME
                        + ";" + Encryption.HashStringMD5(e.Query ?? string.Empty);

                    Notification n = new Notification(
                        NotificationType.SQL_SERVER_LONG_QUERY_EXECUTION_TIME, analysisId);

                    // The same header object is used both as the title and as the first message
                    // line. The limit is passed separately and also as text in the argument array.
                    NotificationMessage header = new NotificationMessage(
                        NotificationTemplate.SQL_SERVER_LONG_QUERY_EXECUTION_TIME_TITLE,
                        limit,
                        new [] { limit.ToString(), RuntimeSettings.ComputerName, RuntimeSettings.GroupName });

                    n.AddTitle(header);
                    n.AddMessage(header);
                    // The start time is formatted as "yyyy-MM-dd HH:mm:ss", so 5 March 2024
                    // 14:07:09 becomes "2024-03-05 14:07:09".
                    n.AddMessage(new NotificationMessage(
                        NotificationTemplate.SQL_SERVER_LONG_QUERY_EXECUTION_TIME_TWO,
                        new[] { 
                                    e.Query, 
                                    e.Status.ToString(), 
                                    e.StartTime.ToString("yyyy-MM-dd HH:mm:ss"),
                                    e.UserId.ToString(),
                                    e.SessionId.ToString()
                              }));
                    n.AddMessage(new NotificationMessage(
                        NotificationTemplate.SQL_SERVER_LONG_QUERY_EXECUTION_TIME_THREE));

                    ShouldNotify(n, false);
                }
                catch (Exception ex)
                {
                    LogException(ex);
                }
            };
            sqlConnection.OnHighDatabaseSize += (e) =>
            {
                try
                {
                    // Keying the id on the database name gives one analysis id per database, so
                    // alerts for different databases stay distinct.
                    string analysisId = NotificationType.SQL_SERVER_HIGH_DATABASE_SIZE
                        + ";" + e.DatabaseName;

                    Notification n = new Notification(
                        NotificationType.SQL_SERVER_HIGH_DATABASE_SIZE, analysisId);

                    NotificationMessage header = new NotificationMessage(
                        NotificationTemplate.SQL_SERVER_HIGH_DATABASE_SIZE,
                        new[] { e.DatabaseName, e.PercentageUsed.ToString(), 
                            e.TotalSize.ToString(),
                            RuntimeSettings.ComputerName, RuntimeSettings.GroupName });

                    n.AddTitle(header);
                    n.AddMessage(header);
                    n.AddMessage(new NotificationMessage(
                        NotificationTemplate.SQL_SERVER_HIGH_DATABASE_SIZE_TWO));

                    ShouldNotify(n, false);
                }
                catch (Exception ex)
                {
                    LogMessage(ex.ToString());
                }
            };
            // Events that arrive without a filter or without an exception are dropped silently,
            // because both are needed to build the id and the message.
            sqlConnection.OnQueryFilterError += (filter, exception) =>
            {
                try
                {
                    if (filter == null || exception == null)
                    {
                        return;
                    }

                    // This id has the same format as the one in the match handler below, so an
                    // error and a match for the same filter share one analysis id.
                    string analysisId = NotificationType.SQL_SERVER_QUERY_FILTER
                        + ";" + filter.UniqueHash;

                    // The priority comes from the filter's NotificationPriorityOnError, while
                    // matches use NotificationPriority.
                    Notification n = new Notification(
                        NotificationType.SQL_SERVER_QUERY_FILTER, analysisId,
                        filter.NotificationPriorityOnError);

                    NotificationMessage header = new NotificationMessage(
                        NotificationTemplate.SQL_SERVER_QUERY_FILTER_ERROR,
                        new[] { 
                            filter.DisplayName, 
                            RuntimeSettings.ComputerName, RuntimeSettings.GroupName });

                    n.AddTitle(header);
                    n.AddMessage(header);

                    // Only one level of wrapping is unwrapped. The inner exception's message is
                    // preferred, and its own inner exceptions are not read.
                    string error = exception.InnerException != null ?
                        exception.InnerException.Message : exception.Message;

                    n.AddMessage(new NotificationMessage(
                        NotificationTemplate.SQL_SERVER_QUERY_FILTER_ERROR_2,
                        new[] { error }));

                    n.AddMessage(new NotificationMessage(
                        NotificationTemplate.SQL_SERVER_WRITE_AUDIT_INFORMATION));

                    ShouldNotify(n, false);
                }
                catch (Exception ex)
                {
                    LogException(ex);
                }
            };
            sqlConnection.OnQueryFilterMatch += (filter, conditionsFound) =>
            {
                try
                {
                    // A match is reported only when there is at least one found condition. A null
                    // or empty list returns before anything is built.
                    if(filter == null || conditionsFound == null ||
                        conditionsFound.Count < 1)
                    {
                        return;
                    }

                    string analysisId = NotificationType.SQL_SERVER_QUERY_FILTER
                        + ";" + filter.UniqueHash;

                    Notification n = new Notification(
                        NotificationType.SQL_SERVER_QUERY_FILTER, analysisId,
                        filter.NotificationPriority);

                    NotificationMessage header = new NotificationMessage(
                        NotificationTemplate.SQL_SERVER_QUERY_FILTER_MATCH,
                        new[] { 
                            filter.DisplayName, 
                            RuntimeSettings.ComputerName, RuntimeSettings.GroupName });

                    n.AddTitle(header);
                    n.AddMessage(header);

                    // The full number of matches goes into the second message, even though at most
                    // five items are listed below.
                    int total = conditionsFound.Count;
                    n.AddMessage(new NotificationMessage(
                        NotificationTemplate.SQL_SERVER_QUERY_FILTER_MATCH_2, total));

                    int count = 0;
                    foreach(MatchingQueryFilterCondition match in conditionsFound)
                    {
                        MatchingQueryFilterCondition condition = match;
                        string sign = null;

                        // Maps each comparison sign to readable text for the item line. An enum
                        // value not listed here shows "<missing!>" rather than throwing.
                        switch(condition.Condition.Sign)
                        {
                        case SqlServerQueryFilterConditionSign.CONTAINS:
                            sign = "contains";
                            break;
                        case SqlServerQueryFilterConditionSign.CONTAINS_IN:
                            sign = "contains in";
                            break;
                        case SqlServerQueryFilterConditionSign.EQUALS:
                            sign = "equals to";
                            break;
                        case SqlServerQueryFilterConditionSign.EQUALS_IN:
                            sign = "equals to (in)";
                            break;
                        case SqlServerQueryFilterConditionSign.GREATER_THAN:
                            sign = "greater than";
                            break;
                        case SqlServerQueryFilterConditionSign.GREATER_THAN_OR_EQUALS:
                            sign = "greater than or equals to";
                            break;
                        case SqlServerQueryFilterConditionSign.LESS_THAN:
                            sign = "less than";
                            break;
                        case SqlServerQueryFilterConditionSign.LESS_THAN_OR_EQUALS:
                            sign = "less than or equals to";
                            break;
                        default:
                            sign = "<missing!>";
                            break;
                        }

                        // One item line per match, holding the column, the sign text, the
                        // configured value and the value actually found.
                        n.AddMessage(new NotificationMessage(
                            NotificationTemplate.SQL_SERVER_QUERY_FILTER_MATCH_ITEM,
                            condition.Condition.ColumnName, sign, 
                            condition.Condition.Value, condition.ValueFound));

                        //Don't send too many extra information
                        count++;
                        // Stops after the fifth item. For example, 8 matches list 5 items, and
                        // count is 5 when the loop breaks.
                        if(count >= 5)
                        {
                            break;
                        }
                    }

                    // Only true when the loop broke early. With 8 matches this adds "3 more"-style
                    // text built from 8 - 5; with exactly 5 or fewer matches, count equals total
                    // and nothing is added.
                    if(count < total)
                    {
                        int tooMany = total - count;
                        n.AddMessage(new NotificationMessage(
                            NotificationTemplate.N_MORE_ITEMS, tooMany.ToString()));
                    }

                    n.AddMessage(new NotificationMessage(
                        NotificationTemplate.SQL_SERVER_WRITE_AUDIT_INFORMATION));

                    ShouldNotify(n, false);
                }
                catch (Exception ex)
                {
                    LogException(ex);
                }
            };
        }
        else 
        {
            // Reuses the existing connection object and its attached handlers, and only swaps in
            // credentials and server details from the current settings.
            sqlConnection.UpdateConnectionString(
                DbSQLServerConnection.BuildConnectionString(
                    RuntimeSettings.SqlServerServerName, RuntimeSettings.SqlServerInstanceName,
                    RuntimeSettings.SqlServerUsername, RuntimeSettings.SqlServerPassword,
                    RuntimeSettings.SqlServerUseWindowsAuthentication));
        }

        bool notifyHighDb = RuntimeSettings.SendNotificationOnSqlServerHighDatabaseSize;
        bool notifyLongQueries = RuntimeSettings.SendNotificationOnSqlServerLongQueryExecutionTime;
        bool notifyQueryFilters = RuntimeSettings.SendNotificationOnSqlQueryFilter;
        List<SqlServerQueryFilter> filters = RuntimeSettings.SqlServerQueryFilters;

        sqlConnection.HighDatabaseSizePercentage = 
            RuntimeSettings.SqlServerHighDatabaseSize;
        sqlConnection.LongQueryTimeInMinutes =
            RuntimeSettings.SqlServerLongQueryExecutionTime;
        sqlConnection.NotifyHighDatabaseSize = notifyHighDb;
        sqlConnection.NotifyLongQueryExecutionTime = notifyLongQueries;
        sqlConnection.NotifyQueryFilters = notifyQueryFilters;
        // Filters are assigned even when query filter notifications are off. The enable flag below
        // decides whether any checks run.
        sqlConnection.QueryFilters = filters;
        // Checks run only when SQL Server monitoring is on and at least one notification kind
        // could fire. Query filters count only when the list is non-empty: monitoring on, only
        // filters enabled and zero filters gives false.
        sqlConnection.NotificationChecksEnabled =
            RuntimeSettings.MonitorSqlServer
            && (notifyHighDb || notifyLongQueries || 
                (notifyQueryFilters && filters.Count > 0));
    }

    /// <summary>
    /// Does nothing if monitoring was never configured. Nulling the field after Dispose makes the
    /// next ConfigureSqlServerMonitoring create a fresh connection and attach new handlers.
    /// </summary>
    private void StopSqlServerMonitoring()
    {
        if(sqlConnection == null)
        {
            return;
        }

        LogMessage("Stopping SQL Server monitoring");

        sqlConnection.Dispose();
        sqlConnection = null;
    }

    /// <summary>
    /// Returns the configured counters whose category name equals the given name exactly (ordinal
    /// string comparison) and whose current reading is above -1. It writes the reading into each
    /// kept Counter object from the settings list, so the objects are changed as well as returned.
    /// </summary>
    private List<RalleZa.Types.Counter> GetMonitoredCountersForCategory(string name)
    {
        List<RalleZa.Types.Counter> res =
            new List<RalleZa.Types.Counter>();

        List<RalleZa.Types.Counter> all =
            RalleZa.Service.Configuration.RuntimeSettings.GetMonitoredPerformanceCounters();
        
        foreach (RalleZa.Types.Counter counter in all)
        {
            if (counter.CategoryName == name)
            {
                float value = countersReader.GetCounterValue(
                    counter.CategoryName, counter.InstanceName, counter.Name);

                // Readings at or below -1 leave the counter out of the result entirely, so a
                // category can come back with fewer counters than are configured.
                if (value > -1)
                {
                    counter.Value = value;
                    res.Add(counter);
                }
            }
        }

        return res;
    }

    /// <summary>
    /// Registers the counter with the reader, including whether it keeps history, and then reads it
    /// by the same category, instance and name keys.
    /// </summary>
    private float ReadCounterValue(RalleZa.Types.Counter counter)
    {
        countersReader.AddCounter(
            counter.CategoryName, counter.InstanceName, counter.Name,
            counter.HasHistory);

        return countersReader.GetCounterValue(
            counter.CategoryName, counter.InstanceName, counter.Name);
    }

    private void SendPerformanceCounterCategories()
    {
        try
        {
            // Fetches every available category from DataFactory, not only the monitored ones; the
            // monitored list is built in SendPerformanceCounterCategoryList.
            PerformanceCounterCategories res = 
                DataFactory.GetPerformanceCounterCategories();
            
            requestManager.SetAllPerformanceCounterCategories(res);
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    private void SendPerformanceCounterInstances(Request request)
    {
        try
        {
            // The whole argument string is taken as the category name, with no splitting or
            // trimming.
            String category = request.Arguments;

            PerformanceCounterInstances res =
                DataFactory.GetPerformanceCounterInstances(category);

            requestManager.SetPerformanceCounterInstances(category, res);
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    private void SendPerformanceCounters(Request request)
    {
        try
        {
            // Arguments has the form "category;;instance". For "Processor;;_Total", index is 9, so
            // category is "Processor" and instance starts at 11, giving "_Total". Without ";;",
            // IndexOf returns -1 and Substring throws, which is caught and logged below.
            int index = request.Arguments.IndexOf(";;");
            String category = request.Arguments.Substring(0, index);
            String instance = request.Arguments.Substring(index + 2);

            PerformanceCounters res =
                DataFactory.GetPerformanceCounters(category, instance);

            requestManager.SetPerformanceCounters(category, instance, res);
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    private void SendPerformanceCounterCategoryList(Request request)
    {
        try
        {
            RalleZa.Types.CounterCategories categories =
                new RalleZa.Types.CounterCategories();

            // Collects distinct category names in order of first appearance. List.Contains is a
            // linear scan, which is quadratic in the number of monitored counters.
            List<string> names = new List<string>();
            List<RalleZa.Types.Counter> counters =
                RalleZa.Service.Configuration.RuntimeSettings.GetMonitoredPerformanceCounters();

            foreach (RalleZa.Types.Counter counter in counters)
            {
                if (!names.Contains(counter.CategoryName))
                {
                    names.Add(counter.CategoryName);
                }
            }

            categories.Categories = names;

            requestManager.SetPerformanceCounterCategories(categories);
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    private void SendPerformanceCounterHistory(Request request)
    {
        // Returns without sending anything when the counters reader has not been created.
        if (countersReader == null)
        {
            return;
        }

        try
        {
            // Arguments has the form "category;;instance;;name", split at the first ";;" and then
            // at the first ";;" of the rest. "Memory;;;;Available MBytes" gives category "Memory",
            // an empty instance and the name "Available MBytes".
            int index = request.Arguments.IndexOf(";;");
            String category = request.Arguments.Substring(0, index);
            String instanceAndName = request.Arguments.Substring(index + 2);

            index = instanceAndName.IndexOf(";;");
            String instance = instanceAndName.Substring(0, index);
            String name = instanceAndName.Substring(index + 2);

            CounterHistory res = new CounterHistory();
            res.CategoryName = category;
            res.InstanceName = instance;
            res.Name = name;
            res.Values = countersReader.GetCounterHistory(category, instance, name);

            requestManager.SetPerformanceCounterHistory(res);
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    /// <summary>
    /// The read values are discarded. Each configured counter is registered with the reader through
    /// ReadCounterValue and read once.
    /// </summary>
    private void RefreshMonitoredCounters()
    {
        List<RalleZa.Types.Counter> counters =
                RalleZa.Service.Configuration.RuntimeSettings.GetMonitoredPerformanceCounters();

        foreach (RalleZa.Types.Counter counter in counters)
        {
            ReadCounterValue(counter);
        }
    }

    private void SendPerformanceCounterCategory(Request request)
    {
        try
        {
            RalleZa.Types.CounterCategory category = 
                new RalleZa.Types.CounterCategory();
            // The reply's category name is the raw argument, matched exactly by
            // GetMonitoredCountersForCategory.
            category.Name = request.Arguments;
            category.Counters = GetMonitoredCountersForCategory(request.Arguments);

            requestManager.SetPerformanceCounterCategory(category);
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    /// <summary>
    /// Raises a notification once a condition has held for at least its Minutes.
    /// lastNotificationTimes maps each condition's hash to null or to a time: the first match
    /// stores now, and later matches notify when that time is Minutes old, then store now again.
    /// With Minutes = 10 and a match first seen at 12:00, notifications go out at 12:10, 12:20 and
    /// so on while the condition holds. A non-matching reading resets the entry to null.
    /// </summary>
    private void EvaluatePerformanceCounterConditions()
    {
        ProfileSettingsWithMetadata<CounterCondition>[] conditions =
            RuntimeSettings.GetPerformanceCountersConditions();

        // With no conditions configured, all timers are dropped, so re-added conditions start
        // their wait from zero.
        if(conditions.Length == 0)
        {
            lastNotificationTimes.Clear();
            return;
        }

        // Collects the hashes of the current conditions so timers for removed or changed
        // conditions can be pruned at the end.
        List<string> ids = new List<string>();

        foreach(ProfileSettingsWithMetadata<CounterCondition> metaCondition in conditions)
        {
            CounterCondition condition = metaCondition.Settings;
            string id = condition.GetHash();
            ids.Add(id);

            // A counter the reader does not know yet is only registered here. The condition is
            // first evaluated on a later call, so its wait effectively starts one call late.
            if(countersReader.HasCounter(condition.Counter))
            {
                float value = countersReader.GetCounterValue(condition.Counter);

                // Negative readings skip the condition without touching its timer, so an
                // in-progress wait is neither reset nor advanced.
                if(value >= 0)
                {
                    bool preConditionMatches = false;

                    // EQUALS is exact float equality after casting the configured value, so 49.999
                    // does not equal 50. Any comparator not handled here leaves the flag false,
                    // which resets the timer.
                    if(condition.Comparator == ValueComparator.EQUALS)
                    {
                        preConditionMatches = (value == (float)condition.Value);
                    }
                    else if (condition.Comparator == ValueComparator.GREATER_THAN)
                    {
                        preConditionMatches = (value > (float)condition.Value);
                    }
                    else if (condition.Comparator == ValueComparator.LESS_THAN)
                    {
                        preConditionMatches = (value < (float)condition.Value);
                    }

                    if (preConditionMatches)
                    {
                        DateTime? startTimeUnderCondition =
                            (DateTime?)lastNotificationTimes[id];

                        if ((startTimeUnderCondition != null))
                        {
                            // Uses local DateTime.Now both here and when storing, so elapsed
                            // minutes are measured in local time.
                            if ((DateTime.Now - startTimeUnderCondition.Value).TotalMinutes 
                                >= condition.Minutes)
                            {
                                string analysisId = NotificationType.PERFORMANCE_COUNTER + ";"
                                        + condition.GetHash();

                                Notification n = NotificationsHelpers.CreateNotification(
                                    NotificationType.PERFORMANCE_COUNTER, analysisId,
                                    condition.NotificationPriority, metaCondition);

                                NotificationMessage headerNotification =
                                        new NotificationMessage(NotificationTemplate.PERFORMANCE_COUNTER_CONDITION_TITLE,
                                        new[] { condition.Name, RuntimeSettings.ComputerName, RuntimeSettings.GroupName });

                                n.AddTitle(headerNotification);
                                n.AddMessage(headerNotification);

                                // A blank or whitespace-only instance name counts as no instance,
                                // so the instance-less parameters and template are used.
                                if(condition.Counter.InstanceName != null && 
                                    condition.Counter.InstanceName.Trim().Length > 0)
                                {
                                    n.FillParametersString(
                                        new PerformanceCounterNotification(
                                        condition.Counter.CategoryName, 
                                        condition.Counter.InstanceName, 
                                        condition.Counter.Name));

                                    // Readings are formatted with two decimals in the current
                                    // culture, so 87.456 is shown as "87.46".
                                    n.AddMessage(new NotificationMessage(
                                        NotificationTemplate.PERFORMANCE_COUNTER_CONDITION_MSG_ONE,
                                        new[] {
                                            condition.Counter.Name,
                                            condition.Counter.CategoryName, 
                                            condition.Counter.InstanceName,
                                            value.ToString("F2")
                                        }));
                                }
                                else
                                {
                                    n.FillParametersString(
                                        new PerformanceCounterNotification(
                                        condition.Counter.CategoryName,
                                        condition.Counter.Name));

                                    n.AddMessage(new NotificationMessage(
                                        NotificationTemplate.PERFORMANCE_COUNTER_CONDITION_MSG_TWO,
                                        new[] {
                                            condition.Counter.Name,
                                            condition.Counter.CategoryName, 
                                            value.ToString("F2")
                                        }));
                                }

                                ShouldNotify(n, false);

                                // Restarts the wait after notifying, so repeats come at most once
                                // every Minutes while the condition keeps holding.
                                lastNotificationTimes[id] = DateTime.Now;
                            }
                        }
                        else
                        {
                            // The first matching reading only starts the wait and sends nothing.
                            lastNotificationTimes[id] = DateTime.Now;
                        }
                    }
                    else
                    {
                        // A non-matching reading stores null rather than removing the key, so the
                        // entry stays until the condition itself disappears.
                        lastNotificationTimes[id] = null;
                    }
                }
            }
            else
            {
                countersReader.AddCounter(condition.Counter);
            }
        }

        try
        {
            // Stale keys are collected first and removed afterward, because removing entries while
            // enumerating the same key collection would throw. Any exception here is swallowed, so
            // stale entries can survive until a later call.
            List<string> toRemove = new List<string>();

            foreach(string id in lastNotificationTimes.Keys)
            {
                if(!ids.Contains(id))
                {
                    toRemove.Add(id);
                }
            }

            foreach(string id in toRemove)
            {
                lastNotificationTimes.Remove(id);
            }
        }
        catch
        {
            //Hashtable problem here
        }
    }

    /// <summary>
    /// Passes the argument string as the target and the visibility flag to the Exchange manager.
    /// When Exchange monitoring is off the request is ignored and nothing is logged.
    /// </summary>
    private void SetGalVisibility(Request request, bool visible)
    {
        try
        {
            if (RuntimeSettings.MonitorExchange)
            {
                GetExchangeManager().SetGALVisibility(
                    request.Arguments, visible);
            }
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    /// <summary>
    /// This and the following Exchange handlers do nothing unless MonitorExchange is set, and they
    /// send nothing back in that case.
    /// </summary>
    private void SendExchangeMailbox(Request request)
    {
        try
        {
            if (RuntimeSettings.MonitorExchange)
            {
                ExchangeMailbox res = GetExchangeManager().GetMailbox(
                    request.Arguments);

                requestManager.SetExchangeMailbox(res);
            }
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    private void SendExchangeServers(Request request)
    {
        try
        {
            if (RuntimeSettings.MonitorExchange)
            {
                ExchangeServers res = new ExchangeServers();
                res.Servers = GetExchangeManager().GetServersInfo();
                // The reported version comes from settings and describes the configured connection
                // server, not the servers in the returned list.
                res.ConnectionServerVersion = RuntimeSettings.ExchangeServerVersion;

                requestManager.SetExchangeServers(res);
            }
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    private void SendExchangeMailboxesSearch(Request request)
    {
        try
        {
            if (RuntimeSettings.MonitorExchange)
            {
                List<ExchangeMailbox> mailboxes = GetExchangeManager()
                    .SearchMailboxes(request.Arguments);

                ExchangeMailboxesSearchResult res = new ExchangeMailboxesSearchResult();
                // The requesting device's identifier and the search text are echoed back so the
                // reply can be matched to the search that produced it.
                res.SearchIdentifier = request.MobileDeviceIdentifier;
                res.SearchString = request.Arguments;
                res.Mailboxes = mailboxes;

                requestManager.SetExchangeMailboxes(res);
            }
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    private void SendExchangeMailboxStatistics(Request request)
    {
        try
        {
            if (RuntimeSettings.MonitorExchange)
            {
                ExchangeMailboxStatistics res = GetExchangeManager()
                    .GetMailboxStatistics(request.Arguments);

                // A null result is replaced with placeholder statistics carrying the requested
                // identity, so the caller still receives a reply.
                if (res == null)
                {
                    res = new ExchangeMailboxStatistics();
                    res.ItemCount = Constants.NOT_AVAILABLE;
                    res.LastLogonTime = Constants.NOT_AVAILABLE;
                    res.StorageLimitStatus = Constants.NOT_AVAILABLE;
                    res.Identity = request.Arguments;
                    res.DisplayName = Constants.NOT_AVAILABLE;
                }

                requestManager.SetExchangeMailboxStatistics(res);
            }
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    private void SendExchangeMailboxMapiConnectivity(Request request)
    {
        try
        {
            if (RuntimeSettings.MonitorExchange)
            {
                ExchangeMailboxMAPIConnectivity res = GetExchangeManager()
                    .GetMailboxMAPIConnectivity(request.Arguments);

                requestManager.SetExchangeMailboxMAPIConnectivity(res);
            }
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    private void SendExchangeActiveQueues(Request request)
    {
        try
        {
            if (RuntimeSettings.MonitorExchange)
            {
                ExchangeQueues res = new ExchangeQueues();
                List<ExchangeQueue> queues = GetExchangeManager()
                    .GetQueues(int.Parse(request.Arguments));

                res.Queues = queues;

                requestManager.SetExchangeActiveQueues(res);
            }
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    private void SendExchangeQueue(Request request)
    {
        try
        {
            if (RuntimeSettings.MonitorExchange)
            {
                ExchangeQueue res = GetExchangeManager()
                    .GetQueue(request.Arguments);

                requestManager.SetExchangeQueue(res);
            }
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    private void SendExchangeServerHealth(Request request)
    {
        try
        {
            if (RuntimeSettings.MonitorExchange)
            {
                ExchangeServerHealth health = new ExchangeServerHealth();
                List<ExchangeServiceHealth> servicesHealth = 
                    GetExchangeManager().TestServiceHealth(request.Arguments);

                health.Identity = request.Arguments;
                health.ServicesHealth = servicesHealth;

                requestManager.SetExchangeServerHealth(health);
            }
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    private void SendExchangeMailboxProtocols(Request request)
    {
        try
        {
            if (RuntimeSettings.MonitorExchange)
            {
                ExchangeMailboxProtocols res = GetExchangeManager()
                    .GetMailboxProtocols(request.Arguments);

                // The identity is set from the request rather than taken from the manager's
                // result, and it is written before the result is sent.
                res.Identity = request.Arguments;

                requestManager.SetExchangeMailboxProtocols(res);
            }
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    private void SetMailboxProtocolState2(Request request, bool enable)
    {
        try
        {
            if (RuntimeSettings.MonitorExchange)
            {
                // Arguments has the form "identity;;protocolNumber". "mailbox;;2" gives identity
                // "mailbox" and protocol 2. Casting an int to an enum does not check that the
                // number names a defined member.
                int index = request.Arguments.IndexOf(";;");
                string identity = request.Arguments.Substring(0, index);
                string protocolIndex = request.Arguments.Substring(index + 2);

                int protocol = int.Parse(protocolIndex);
                ExchangeProtocol exProtocol = (ExchangeProtocol)protocol;

                GetExchangeManager().SetMailboxProtocolState(
                    identity, exProtocol, enable);
            }
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    private void SuspendExchangeQueue(Request request)
    {
        try
        {
            if (RuntimeSettings.MonitorExchange)
            {
                GetExchangeManager()
                    .SuspendQueue(request.Arguments);
            }
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    private void ResumeExchangeQueue(Request request)
    {
        try
        {
            if (RuntimeSettings.MonitorExchange)
            {
                GetExchangeManager()
                    .ResumeQueue(request.Arguments);
            }
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    private void RetryExchangeQueue(Request request)
    {
        try
        {
            if (RuntimeSettings.MonitorExchange)
            {
                GetExchangeManager()
                    .RetryQueue(request.Arguments);
            }
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    private void SendExchangeDatabases(Request request)
    {
        try
        {
            if (RuntimeSettings.MonitorExchange)
            {
                ExchangeDatabases res = new ExchangeDatabases();
                string target = request.Arguments;

                res.Databases = GetExchangeManager()
                    .GetDatabases(target);

                // The target string is both the query and the TargetServer echoed in the reply, so
                // an empty target is echoed as empty.
                res.TargetServer = target;

                requestManager.SetExchangeDatabases(res);
            }
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    private void SendExchangeDatabase(Request request)
    {
        try
        {
            if (RuntimeSettings.MonitorExchange)
            {
                string name = request.Arguments;

                ExchangeDatabase res = GetExchangeManager().GetDatabase(
                    name);

                // A null database is turned into an exception that this method's own catch logs,
                // so no reply is sent for an unknown name.
                if(res == null)
                {
                    throw new Exception("Cannot retrieve stats for database '"
                        + name + "'.");
                }

                requestManager.SetExchangeDatabase(res);
            }
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    private void SendExchangeReplicationHealth(Request request)
    {
        try
        {
            if (RuntimeSettings.MonitorExchange)
            {
                var res = new ExchangeReplicationTestResults();
                var target = request.Arguments;
                
                // The target server is set on the reply before the health query runs, and it is
                // sent exactly as it arrived.
                res.TargetServer = target;
                res.Results = GetExchangeManager()
                    .GetReplicationHealth(target);

                requestManager.SetExchangeReplicationHealthTestResults(res);
            }
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    private void ExecuteExchangeDatabaseCommand(Request request)
    {
        try
        {
            if (RuntimeSettings.MonitorExchange)
            {
                // Replacing ";;" with "|" before splitting means a "|" inside any value also
                // splits it. The form is "name;;commandNumber;;targetServer" with the target
                // optional: "DB01;;3" gives name "DB01", command 3 and a null target.
                string arguments = request.Arguments.Replace(";;", "|");
                string[] parts = arguments.Split('|');

                string name = null;
                if (parts.Length > 0)
                {
                    name = parts[0];
                }

                ExchangeDatabaseCommand? command = null;
                if (parts.Length > 1)
                {
                    string ret = parts[1];
                    // A non-numeric second part throws and is logged. Enum.ToObject accepts
                    // numbers that match no defined command.
                    int retV = Int32.Parse(ret);
                    command = (ExchangeDatabaseCommand)(
                        Enum.ToObject(typeof(ExchangeDatabaseCommand), retV));
                }

                string targetServer = null;
                if (parts.Length > 2)
                {
                    targetServer = parts[2];
                }

                // Validation runs after parsing, so a missing name or command is logged and
                // ignored, but a malformed number has already thrown.
                if (string.IsNullOrWhiteSpace(name))
                {
                    LogMessage("Cannot find database without a valid database name.");
                    return;
                }

                if (command == null)
                {
                    LogMessage("Cannot find Exchange database command without a valid " +
                        "command enumeration value.");
                    return;
                }

                GetExchangeManager().ExecuteDatabaseCommand(
                    name, command.Value, targetServer);
            }
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    private void SendExchangeServerTransportLimits(Request request)
    {
        try
        {
            if (RuntimeSettings.MonitorExchange)
            {
                string server = request.Arguments;

                // The server name is passed through exactly as received, and the manager's result
                // is sent unchanged, even if it is null.
                ExchangeServerTransportLimits res =
                    GetExchangeManager().GetServerTransportLimits(server);

                requestManager.SetExchangeServerTransportLimits(res);
            }
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    private void ExecuteServerTransportLimitCommand2(Request request)
    {
        try
        {
            if (RuntimeSettings.MonitorExchange)
            {
                // Parsed like the database command: "name;;commandNumber;;targetServer". The first
                // part is checked as the name and passed first to the manager, and the optional
                // third part is passed as the target server.
                string arguments = request.Arguments.Replace(";;", "|");
                string[] parts = arguments.Split('|');

                string name = null;
                if (parts.Length > 0)
                {
                    name = parts[0];
                }

                ExchangeServerTransportLimitCommand? command = null;
                if (parts.Length > 1)
                {
                    string ret = parts[1];
                    int retV = Int32.Parse(ret);
                    command = (ExchangeServerTransportLimitCommand)(
                        Enum.ToObject(typeof(ExchangeServerTransportLimitCommand), retV));
                }

                string targetServer = null;
                if (parts.Length > 2)
                {
                    targetServer = parts[2];
                }

                if (String.IsNullOrWhiteSpace(name))
                {
                    LogMessage("Cannot find Server Transport Limits target server without a valid name.");
                    return;
                }

                if (command == null)
                {
                    LogMessage("Cannot find Exchange Server Transport Limits command without a valid " +
                        "command enumeration value.");
                    return;
                }

                GetExchangeManager().ExecuteServerTransportLimitCommand(
                    name, command.Value, targetServer);
            }
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    #endregion
}

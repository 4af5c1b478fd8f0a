using System;
using System.Threading;
using Task = System.Threading.Tasks.Task;
using System.Collections.Concurrent;
using System.Collections.Generic;

using RalleZa.Common.Types;
using RalleZa.Common;
using RalleZa.Types;

using RalleZa.Service.Configuration;
using RalleZa.Service.Configuration.Communication;
using RalleZa.Service.Notifications;

/// <summary>
/// Defines the notification sender class.
/// </summary>
public sealed class NotificationDispatcher : NotificationSenderBase
{
    #region fields [private] ...............................................
    /// <summary>
    /// The function that creates the IRequestManager object instance.
    /// </summary>
    private readonly Func<IRequestManager> CreateRequestManager = null;

    /// <summary>
    /// Function that gets the computer identifier.
    /// </summary>
    private readonly Func<string> GetComputerIdentifierFunction = null;

    /// <summary>
    /// The action to be invoked when execution details must be reported.
    /// </summary>
    private readonly Action<string, string> ReportExecutionDetailsAction = null;

    #endregion

    #region constants [private] .............................................

    /// <summary>
    /// The queue update time.
    /// </summary>
    private static DateTime QUEUE_UPDATE_TIME;

    #endregion

    #region fields [protected] ..............................................
    /// <summary>
    /// The notifications queue.
    /// </summary>
    private IValueHolder2<NotificationAdapter> NotificationsQueue = null;

    /// <summary>
    /// Determines if the object has been disposed.
    /// </summary>
    private Boolean _IsDisposed = false;

    #endregion

    #region fields (threading) [private] ....................................
    /// <summary>
    /// Handles the notifications transmited.
    /// </summary>
    private readonly ConcurrentDictionary<Guid, Boolean> NOTIFICATIONS_PROCESSED = new ConcurrentDictionary<Guid, Boolean>();

    #endregion

    #region constructors ....................................................
    /// <summary>
    /// [Constructor] Default.
    /// </summary>
    /// <param name="createRequestManager">Function that creates the IRequestManager object instance.</param>
    /// <param name="getComputerIdentifier">Function that gets the computer identifier.</param>
    /// <param name="reportExecutionDetails">The action to be invoked when execution details must be reported.</param>
    public NotificationDispatcher(Func<IRequestManager> createRequestManager, Func<string> getComputerIdentifier, Action<string, string> reportExecutionDetails)
    {
        // All three delegates are required; a null one fails here rather than at the first send.
        if (createRequestManager == null) throw new ArgumentNullException("createRequestManager");
        if (getComputerIdentifier == null) throw new ArgumentNullException("getComputerIdentifier");
        if (reportExecutionDetails == null) throw new ArgumentNullException("reportExecutionDetails");
 
        CreateRequestManager = createRequestManager;
        GetComputerIdentifierFunction = getComputerIdentifier;
        ReportExecutionDetailsAction = reportExecutionDetails; 
    }
    #endregion
    
    #region methods [private] ...............................................
    /// <summary>
    /// Gets the queue of notifications.
    /// </summary>
    /// <returns>Returns the queue of notifications once successfully loaded.</returns>
    private IValueHolder2<NotificationAdapter> GetQueue()
    {
        // Double-checked creation: the outer test skips the lock once the queue exists, and the
        // inner test under the lock means racing callers create only one queue.
        if (this.NotificationsQueue == null)
        {
            lock (this) {
                if (this.NotificationsQueue == null) {
                    this.NotificationsQueue = NotificationAdapterFactory.CreateNotificationAdapter("PCMonitor_Notifications_1");
                }
            }
        }

        return this.NotificationsQueue;
    }
    /// <summary>
    /// Determines if the sender is available.
    /// </summary>
    /// <returns>Returns always true.</returns>
    public Boolean IsAvailable()
    {
        return true;
    }
    /// <summary>
    /// Gets the connection requestor.
    /// </summary>
    /// <returns>Returns the connection requestor.</returns>
    private ConnectionRequestor? GetConnectionRequestor()
    {
        // A null requestor is passed when the concurrent pool is disabled, matching the direct
        // path Send takes in that case.
        return RuntimeSettings.IsConcurrentPoolDisabled ? (ConnectionRequestor?)null : ConnectionRequestor.Notification;
    }
    #endregion
    #region methods (helpers) [private] .....................................
    /// <summary>
    /// Gets the request manager.
    /// </summary>
    /// <returns>Returns the request manager instance.</returns>
    private IRequestManager GetRequestManager() {
        // Failures to create the request manager are reported and turned into null, so
        // TransmitNotification answers false instead of throwing.
        try {
            if (this.CreateRequestManager == null) {
                ReportExecutionDetails("Unable to get the request manager, the delegate is not initialized.");
                return null;
            }

            return this.CreateRequestManager();
        } catch (Exception exception) {
            //  report the exception which occurred during execution to the caller
            this.ReportExecutionDetails(exception);

            //  unable to get the request manager: return null
            return null;
        }
    }
    /// <summary>
    /// Gets the computer identifier.
    /// </summary>
    /// <returns>Returns the computer identifier.</returns>
    private String GetComputerIdentifier() {
        // A failure here yields a null identifier, and the notification is still sent with that
        // null value.
        try {
            if (this.GetComputerIdentifierFunction == null) {
                ReportExecutionDetails("Unable to get the computer identifier, the delegate is not initialized.");
                return null;
            }

            return this.GetComputerIdentifierFunction();
        } catch (Exception exception) {
            //  report the exception which occurred during execution to the caller
            this.ReportExecutionDetails(exception);

            //  unable to get the computer identifier: return null
            return null;
        }
    }
    /// <summary>
    /// Reports the exception.
    /// </summary>
    /// <param name="exception">The exception.</param>
    private void ReportExecutionDetails(Exception exception) {
        // Reporting never throws back into the caller; a failing report action is swallowed.
        if(this.ReportExecutionDetailsAction == null || exception == null) return;

        try {
            this.ReportExecutionDetailsAction("Details", exception.ToString());
        } catch {
            //  non-blocking
        }
    }
    /// <summary>
    /// Reports the execution details.
    /// </summary>
    /// <param name="details">The details.</param>
    private void ReportExecutionDetails(String details)
    {
        if (this.ReportExecutionDetailsAction == null || String.IsNullOrWhiteSpace(details)) return;

        try {
            this.ReportExecutionDetailsAction("Details", details);
        } catch {
            //  non-blocking
        }
    }
    #endregion

    #region methods (notification sender) [public] ..........................
    /// <summary>
    /// Sends the specified notification to the server.
    /// </summary>
    /// <param name="notification">The notification to be sent to the server.</param>
    /// <returns>Returns a boolean value indicating if the notification was transmitted successfully; otherwise false.</returns>
    public override Boolean Send(Notification notification)
    {
        // With the concurrent pool disabled the notification goes out on the caller's thread;
        // otherwise it goes through the queue and a background task.
        if (RuntimeSettings.IsConcurrentPoolDisabled)
            return SendSafely(notification);

        return SendPooled(notification);
    }
    /// <summary>
    /// Sends the specified notification to the server.
    /// </summary>
    /// <param name="notification">The notification to be sent to the server.</param>
    /// <returns>Returns a boolean value indicating if the notification was transmitted successfully; otherwise false.</returns>
    public Boolean SendSafely(Notification notification) {
        try {
            return TransmitNotification(notification);
        } catch (Exception exception) {
            this.ReportExecutionDetails(exception);
            return false;
        }
    }
    /// <summary>
    /// Sends the specified notification to the server.
    /// </summary>
    /// <param name="notification">The notification to be sent to the server.</param>
    /// <returns>Returns a boolean value indicating if the notification was transmitted successfully; otherwise false.</returns>
    public Boolean SendPooled(Notification notification)
    {
        try
        {
            // Get the queue for pending notifications
            IValueHolder2<NotificationAdapter> queue = this.GetQueue();

            // Queue the notification
            NotificationAdapter na = new NotificationAdapter(notification);
            // The adapter's Id is the key the background task uses to publish the result, so it
            // must be enqueued before the task is started.
            queue.SetValue(na);

            //  process the queue in the background
            Task.Run(ProcessQueueSafely);

            // The worker that runs may dequeue another caller's notification, so each wake-up only
            // checks whether this caller's Id has a result. If it does not, the caller waits
            // again. Each wait lasts up to ten minutes, and a timed-out wait throws, which ends
            // in the catch and returns false.
            Boolean wait = false;
            Boolean sent = false;
            lock (NOTIFICATIONS_PROCESSED)
            {
                while (!wait)
                {
                    // The check and the wait happen under the same lock the worker takes to record
                    // its result, so a result recorded before the wait is seen here.
                    wait = NOTIFICATIONS_PROCESSED.TryRemove(na.Id, out sent);
                    if (!wait && !Monitor.Wait(NOTIFICATIONS_PROCESSED, TimeSpan.FromMinutes(10)))
                        throw new TimeoutException("The notification was not processed in time.");
                }
            }

            // True only when the worker that handled this notification recorded a successful
            // transmission.
            return sent;
        }
        catch (Exception exception)
        {
            this.ReportExecutionDetails(exception);
            // On timeout or failure the result may later be added to the dictionary and never
            // removed.
            return false;
        }
    }
    /// <summary>
    /// Takes a notification from the queue, sends it and records the result.
    /// </summary>
    private void ProcessQueueSafely()
    {
        // Each run takes one item from the queue, whichever item that is, not necessarily the one
        // its caller queued.
        NotificationAdapter notification = null;
        Boolean succeeded = false;

        try
        {
            // This reads the field directly; the queue exists because SendPooled called GetQueue
            // before starting this task.
            notification = this.NotificationsQueue?.GetValue();

            if (notification == null)
                throw new Exception("The notification queue dequeue operation failed.");

            succeeded = TransmitNotification(notification.Notification);
            return;
        }
        catch (Exception exception)
        {
            this.ReportExecutionDetails(exception);
            succeeded = false;
            return;
        }
        finally {
            // The result is recorded and the waiters pulsed in every case, including failures. A
            // waiting SendPooled caller is woken even when nothing was dequeued.
            ExecutionResult result = ExecutionUtils.DoSafe(() => {
                lock (NOTIFICATIONS_PROCESSED) {
                    // A second result for the same Id is not overwritten; it is only reported.
                    if (notification != null && !NOTIFICATIONS_PROCESSED.TryAdd(notification.Id, succeeded))
                        ReportExecutionDetails($"Duplicate value {notification.Notification.Type}");

                    Monitor.PulseAll(NOTIFICATIONS_PROCESSED);
                }
            });

            if (!result.IsSuccess)
                ReportExecutionDetails($"finally block failed {notification.Notification.Type}");
        }
    }
    /// <summary>
    /// Sends the specified notification to the server.
    /// </summary>
    /// <returns>Returns a boolean value indicating if the notification was transmitted successfully; otherwise false.</returns>
    private Boolean TransmitNotification(Notification notification)
    {
        IRequestManager requestManager = GetRequestManager();
        if (requestManager == null)
        {
            ReportExecutionDetails("Unable to get the request manager.");
            return false;
        }

        //  get the computer identifier
        ReportExecutionDetails("Notification send in progress.");
        // The identifier is stamped onto the notification object itself, changing the caller's
        // instance before sending.
        notification.ComputerIdentifier = GetComputerIdentifier();

        //  send the notification
        return requestManager.SendNotification(notification, GetConnectionRequestor());
    }
    /// <summary>
    /// Empties the queue and returns the notifications created within the last 30 minutes.
    /// </summary>
    /// <returns>Returns the recent notifications, or null when the concurrent pool is disabled.</returns>
    public IEnumerable<Notification> GetRecentNotifications()
    {
        if (RuntimeSettings.IsConcurrentPoolDisabled)
            return null;

        IValueHolder2<NotificationAdapter> queue = this.GetQueue();

        List<Notification> notifications = new List<Notification>();
        NotificationAdapter notification;
        // This drains the whole queue. Items older than 30 minutes are dropped, not requeued, and
        // their waiting senders get no result from here.
        while ((notification = queue.GetValue()) != null)
        {
            // Example: a notification created 31 minutes ago in UTC fails this test. The
            // comparison assumes Notification.DateTime is in UTC.
            if ((DateTime.UtcNow - notification.Notification.DateTime).TotalMinutes <= 30)
                notifications.Add(notification.Notification);
        }

        return notifications;
    }
    #endregion 

    #region disposable ......................................................
    /// <summary>
    /// [Method] Dispose.
    /// </summary>
    /// <param name="disposing">
    /// The value that indicates if disposing.</param>
    protected void Dispose2(Boolean disposing) {
        // Repeated calls do nothing after the first.
        if (_IsDisposed)
            return;

        if (disposing) {
            //  dispose the queues
            this.NotificationsQueue?.Dispose();
        }

        _IsDisposed = true;
    }
    /// <inheritdoc />
    public override void Dispose()
    {
        this.Dispose2(true);
        GC.SuppressFinalize(this);
    }
    #endregion
}

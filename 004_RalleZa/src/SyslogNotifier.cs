/*
 * Sends notifications to a syslog server on a background thread, using settings read from the
 * supplied provider on every send. The constructor installs the inherited send delegate. That
 * delegate checks the settings and starts a thread running SendInBackground with the message,
 * priority and settings. Settings errors, send errors and status messages go to the event-log
 * action, and exceptions from that action are swallowed.
 */
using RalleZa.Service.Configuration;
using RalleZa.Types;
using System;
using System.Threading;

public sealed class SyslogNotifier : NotificationSenderBase, INotificationChannel, IDisposable
{
    /// <summary>
    /// Called on every send, so changed settings apply to the next message.
    /// </summary>
    private readonly Func<SyslogSettings> syslogConfigProvider;
    private readonly Action<string, string> eventLogAction;

    public SyslogNotifier(Func<SyslogSettings> syslogConfigProvider, Action<string, string> eventLogAction)
    {
        if (syslogConfigProvider == null)
        {
            throw new ArgumentNullException(nameof(syslogConfigProvider));
        }

        if (eventLogAction == null)
        {
            throw new ArgumentNullException(nameof(eventLogAction));
        }

        this.syslogConfigProvider = syslogConfigProvider;
        this.eventLogAction = eventLogAction;

        // Returns true as soon as the thread starts, before the message is sent; a later send
        // failure is only logged through WriteException.
        sendDelegate = (title, details, message, priority) =>
        {
            SyslogSettings? settings = GetSettings();
            if (!settings.HasValue)
            {
                return false;
            }

            // A disabled configuration or a blank host skips sending without logging anything.
            if (!settings.Value.enabled || string.IsNullOrWhiteSpace(settings.Value.host))
            {
                return false;
            }

            WriteMessage(StringResolver.GetString(-3874529));
            var thread = new Thread(new ParameterizedThreadStart(SendInBackground));
            // Each notification gets its own thread, which runs below normal priority.
            thread.Priority = ThreadPriority.BelowNormal;
            thread.Start(new MessageEnvelope<string, NotificationPriority, SyslogSettings?>(message, priority, settings));
            return true;
        };
    }

    private void SendInBackground(object taskObj)
    {
        try
        {
            // The envelope is read by property name through reflection; renaming its message,
            // priority or configuration breaks this at runtime.
            Type taskType = taskObj.GetType();
            string message = (string)taskType.GetProperty("message").GetValue(taskObj, null);
            NotificationPriority priority = (NotificationPriority)taskType.GetProperty("priority").GetValue(taskObj, null);
            // The envelope's nullable settings always hold a value here, because the delegate
            // returns early otherwise; the cast to SyslogSettings relies on that.
            SyslogSettings config = (SyslogSettings)taskType.GetProperty("configuration").GetValue(taskObj, null);
            var client = new SyslogClient(config.host, config.port);
            client.SendMessage(config.facility, config.applicationName, message, priority);
        }
        catch (Exception e)
        {
            WriteException(e);
        }
    }

    private SyslogSettings? GetSettings()
    {
        if (syslogConfigProvider == null)
        {
            WriteMessage(StringResolver.GetString(-3874373));
            return null;
        }

        // A provider that throws is logged and treated like missing settings, so the delegate
        // returns false.
        try
        {
            return syslogConfigProvider();
        }
        catch (Exception e)
        {
            WriteException(e);
            return null;
        }
    }

    private void WriteException(Exception e)
    {
        if (eventLogAction == null || e == null)
        {
            return;
        }

        // Exceptions from the event-log action are swallowed, so logging never throws out of a
        // send or the background thread.
        try
        {
            eventLogAction(StringResolver.GetString(-3874317), e.ToString());
        }
        catch
        {
            // ignored
        }
    }

    private void WriteMessage(string message)
    {
        if (eventLogAction == null || string.IsNullOrWhiteSpace(message))
        {
            return;
        }

        try
        {
            eventLogAction(StringResolver.GetString(-3874317), message);
        }
        catch
        {
            // ignored
        }
    }

    /// <summary>
    /// Mutable value type. Host and port go to SyslogClient, and facility and applicationName go
    /// with each message.
    /// </summary>
    public struct SyslogSettings
    {
        public bool enabled;
        public string host;
        public int port;
        public string facility;
        public string applicationName;

        public SyslogSettings(bool enabled, string host, int port, string facility, string applicationName)
        {
            this.enabled = enabled;
            this.host = host;
            this.port = port;
            this.facility = facility;
            this.applicationName = applicationName;
        }
    }
}

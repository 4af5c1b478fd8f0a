/*
 * Forwards notifications as tickets through ZenDeskConnection, gated by a ZendeskConfiguration
 * read on each notification. The constructor stores the configuration accessor and debug logger,
 * then assigns the inherited NotifyConsumersAction a lambda. That lambda checks the settings,
 * picks a body prefix by priority, authenticates and creates the ticket. It returns true only when
 * CreateTicket completes without throwing. Each skipped or failed path returns false, and logging
 * swallows its own exceptions.
 */
using System;
using RalleZa;
using RalleZa.Service.Configuration;
using RalleZa.Service.Configuration.Communication;
using RalleZa.Service.Configuration.Profiles;
using RalleZa.Service.Configuration.ZenDesk;
using RalleZa.Types;

/// <summary>
/// Defines the <see cref="ZendeskNotificationSink" />.
/// </summary>
public sealed class ZendeskNotificationSink : NotificationSinkBase, INotificationHandler, IDisposable
{
    /// <summary>
    /// Defines the Configuration.
    /// </summary>
    private readonly Func<ZendeskConfiguration> Configuration;

    /// <summary>
    /// Defines the SendDebugLog.
    /// </summary>
    private readonly Action<string, string> SendDebugLog;

    /// <summary>
    /// Initializes a new instance of the <see cref="ZendeskNotificationSink"/> class.
    /// </summary>
    /// <param name="ConfigurationAccessorInstance">The ConfigurationAccessorInstance<see cref="Func{ZendeskConfiguration}"/>.</param>
    /// <param name="SendDebugLogInstance">The SendDebugLogInstance<see cref="Action{T1, T2}"/>.</param>
    public ZendeskNotificationSink(Func<ZendeskConfiguration> ConfigurationAccessorInstance, Action<string, string> SendDebugLogInstance)
    {
        // Both delegates are required here, so the null check on Configuration in GetConfiguration
        // cannot trigger for an instance built by this constructor.
        if (ConfigurationAccessorInstance == null)
        {
            throw new ArgumentNullException(nameof(ConfigurationAccessorInstance));
        }

        if (SendDebugLogInstance == null)
        {
            throw new ArgumentNullException(nameof(SendDebugLogInstance));
        }

        Configuration = ConfigurationAccessorInstance;
        this.SendDebugLog = SendDebugLogInstance;
        // The lambda captures this and calls GetConfiguration on every invocation, so whatever the
        // accessor returns at that moment decides the send.
        this.NotifyConsumersAction = (Source, Title, Extra, Priority) =>
        {
            ZendeskConfiguration ZendeskConfiguration = this.GetConfiguration();
            if (ZendeskConfiguration == null)
            {
                return false;
            }

            // Enabled must be true and all four connection fields non-blank; any miss returns
            // false with no log entry, unlike the priority checks below.
            if (!ZendeskConfiguration.Enabled
                || string.IsNullOrWhiteSpace(ZendeskConfiguration.Subdomain)
                || string.IsNullOrWhiteSpace(ZendeskConfiguration.Username)
                || string.IsNullOrWhiteSpace(ZendeskConfiguration.PasswordOrAPIToken)
                || string.IsNullOrWhiteSpace(ZendeskConfiguration.Email))
            {
                return false;
            }

            // This becomes the first argument to CreateTicket, falling back to GlobalBrandConfig's
            // ProductName when Name is blank.
            string TicketSubject = ZendeskConfiguration.Name;
            if (string.IsNullOrWhiteSpace(TicketSubject))
            {
                TicketSubject = GlobalBrandConfig.Instance.ProductName;
            }

            string TicketMessageBody = string.Empty;
            // Each priority has its own Forward flag. Emergency and Alert also prepend a fixed
            // header line; Normal and Low add none; any other value is logged and rejected. For
            // example, an Alert with ForwardElevatedPriority false is logged and returns false
            // before any connection is made.
            switch (Priority)
            {
                case NotificationPriority.Emergency:
                    if (!ZendeskConfiguration.ForwardCriticalPriority)
                    {
                        this.LogMessage($"Notification with unsupported {nameof(NotificationPriority)} {Priority} was received, skipping.");
                        return false;
                    }

                    TicketMessageBody = "CRITICAL SEVERITY NOTIFICATION FROM PCMONITOR SERVER" + Environment.NewLine;
                    break;
                case NotificationPriority.Alert:
                    if (!ZendeskConfiguration.ForwardElevatedPriority)
                    {
                        this.LogMessage($"Notification with unsupported {nameof(NotificationPriority)} {Priority} was received, skipping.");
                        return false;
                    }

                    TicketMessageBody = "HIGH SEVERITY NOTIFICATION FROM PCMONITOR SERVER" + Environment.NewLine;
                    break;
                case NotificationPriority.Normal:
                    if (!ZendeskConfiguration.ForwardNormalPriority)
                    {
                        this.LogMessage($"Notification with unsupported {nameof(NotificationPriority)} {Priority} was received, skipping.");
                        return false;
                    }

                    break;
                case NotificationPriority.Low:
                    if (!ZendeskConfiguration.ForwardLowPriority)
                    {
                        this.LogMessage($"Notification with unsupported {nameof(NotificationPriority)} {Priority} was received, skipping.");
                        return false;
                    }

                    break;
                default:
                    this.LogMessage($"Notification with unsupported {nameof(NotificationPriority)} {Priority} was received, skipping.");
                    return false;
            }

            // For Normal and Low the body is exactly Extra; a null Extra adds nothing, since
            // string concatenation treats null as empty.
            TicketMessageBody += Extra;
            try
            {
                this.LogMessage("Notification suited Zendesk config, processing...");
                // UsePassword picks basic authentication; otherwise PasswordOrAPIToken is used as
                // a token. Both use Username.
                ZenDeskAuthentication Authentication = ZendeskConfiguration.UsePassword
                    ? ZenDeskAuthentication.GetNewBasicAuthentication(
                        ZendeskConfiguration.Username,
                        ZendeskConfiguration.PasswordOrAPIToken)
                    : ZenDeskAuthentication.GetNewTokenAuthentication(
                        ZendeskConfiguration.Username,
                        ZendeskConfiguration.PasswordOrAPIToken);

                // Turning a null authentication into an exception sends it down the same catch
                // path as connection failures: logged, then false.
                if (Authentication == null)
                {
                    throw new Exception("Failed to create ZenDesk Authentication object");
                }

                // A new connection is built for each notification with the configured proxy
                // settings and is not stored in a field.
                ZenDeskConnection Connection = new ZenDeskConnection(
                    ZendeskConfiguration.Subdomain,
                    Authentication,
                    ZendeskConfiguration.UseDefaultProxySettings,
                    ZendeskConfiguration.ProxySettings);

                Connection.CreateTicket(TicketSubject, ZendeskConfiguration.Email, Title, TicketMessageBody, Priority);
            }
            catch (Exception Exception)
            {
                this.LogException(Exception);
                return false;
            }

            return true;
        };
    }

    /// <summary>
    /// The GetConfiguration.
    /// </summary>
    /// <returns>The <see cref="ZendeskConfiguration"/>.</returns>
    private ZendeskConfiguration GetConfiguration()
    {
        // Returns null both when there is no accessor and when it throws; the lambda treats null
        // as do not send.
        if (this.Configuration == null)
        {
            this.LogMessage("Notification manager is not connected to Zendesk configuration accessor");
            return null;
        }

        try
        {
            return this.Configuration.Invoke();
        }
        catch (Exception Exception)
        {
            this.LogException(Exception);
            return null;
        }
    }

    /// <summary>
    /// The LogException.
    /// </summary>
    /// <param name="Exception">The Exception<see cref="Exception"/>.</param>
    private void LogException(Exception Exception)
    {
        // Exceptions from the logger are swallowed, so logging never turns a handled failure into
        // a thrown one.
        if (this.SendDebugLog == null || Exception == null)
        {
            return;
        }

        try
        {
            this.SendDebugLog.Invoke(Resources.LogTypeZendeskNotification, Exception.ToString());
        }
        catch
        {
        }
    }

    /// <summary>
    /// The LogMessage.
    /// </summary>
    /// <param name="Message">The Message<see cref="string"/>.</param>
    private void LogMessage(string Message)
    {
        // Blank messages are dropped before SendDebugLog; both log methods tag entries with
        // Resources.LogTypeZendeskNotification.
        if (this.SendDebugLog == null || string.IsNullOrWhiteSpace(Message))
        {
            return;
        }

        try
        {
            this.SendDebugLog.Invoke(Resources.LogTypeZendeskNotification, Message);
        }
        catch
        {
        }
    }
}

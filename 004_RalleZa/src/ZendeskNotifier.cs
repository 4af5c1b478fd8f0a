using System;
using Localization;
using RalleZa;
using RalleZa.Service;
using RalleZa.Service.Configuration;
using RalleZa.Service.Configuration.Profiles;
using RalleZa.Service.Configuration.ZenDesk;
using RalleZa.Types;

/// <summary>
/// Sends notifications as Zendesk tickets through the base class send delegate.
/// </summary>
public sealed class ZendeskNotifier : NotificationSenderBase, INotificationChannel, IDisposable
{
    private readonly Func<ZendeskConfiguration>? _getZenConfiguration;
    private readonly Action<string, string>? _logWithErrorDetails;

    public ZendeskNotifier(Func<ZendeskConfiguration> zenConfiguration, Action<string, string> logWithErrorDetails)
    {
        if (zenConfiguration is null)
        {
            throw new ArgumentNullException(nameof(zenConfiguration));
        }

        if (logWithErrorDetails is null)
        {
            throw new ArgumentNullException(nameof(logWithErrorDetails));
        }

        _getZenConfiguration = zenConfiguration;
        _logWithErrorDetails = logWithErrorDetails;
        // The base class sends through this delegate, so it must be set before any notification
        // goes out.
        sendDelegate = SendZendeskTicket;
    }

    /// <summary>
    /// Returns false rather than throwing whenever the ticket is not created: no configuration,
    /// incomplete settings, priority not forwarded, or an exception.
    /// </summary>
    public bool SendZendeskTicket(string subject, string message, string triggeredDevice, NotificationPriority priority)
    {
        var zenDeskConfiguration = GetConfiguration();
        if (zenDeskConfiguration is null) //zendesk is not configured
        {
            return false;
        }

        // All credential and target fields must be present; one blank value is enough to skip the
        // ticket without logging anything.
        if (!zenDeskConfiguration.Enabled || string.IsNullOrWhiteSpace(zenDeskConfiguration.Subdomain) ||
            string.IsNullOrWhiteSpace(zenDeskConfiguration.Username) ||
            string.IsNullOrWhiteSpace(zenDeskConfiguration.PasswordOrAPIToken) || string.IsNullOrWhiteSpace(zenDeskConfiguration.Email))
        {
            return false;

        }

        var name = zenDeskConfiguration.Name;
        // A blank configured name falls back to the product brand name.
        if (string.IsNullOrWhiteSpace(name))
            name = GlobalBrandConfig.Instance.ProductName;

        var userSubject = string.Empty;
        // Each priority is sent only when its forward flag is set. CRITICAL and ELEVATED prefix
        // the subject with a header; NORMAL and LOW leave the subject as the device name alone.
        switch (priority)
        {
            case NotificationPriority.CRITICAL:
                if (false == zenDeskConfiguration.ForwardCriticalPriority)
                {
                    Log(string.Format(StageStrings.TicketCreator.NotificationPriorityNotConfigured, priority));
                    return false;
                }

                userSubject = Strings.Notification.CriticalPriorityHeader;
                break;
            case NotificationPriority.ELEVATED:
                if (false == zenDeskConfiguration.ForwardElevatedPriority)
                {
                    Log(string.Format(StageStrings.TicketCreator.NotificationPriorityNotConfigured, priority));
                    return false;
                }

                userSubject = Strings.Notification.ElevatedPriorityHeader;
                break;
            case NotificationPriority.NORMAL:
                if (false == zenDeskConfiguration.ForwardNormalPriority)
                {
                    Log(string.Format(StageStrings.TicketCreator.NotificationPriorityNotConfigured, priority));
                    return false;
                }

                break;
            case NotificationPriority.LOW:
                if (false == zenDeskConfiguration.ForwardLowPriority)
                {
                    Log(string.Format(StageStrings.TicketCreator.NotificationPriorityNotConfigured, priority));
                    return false;
                }

                break;
            default:
                Log($"Unknown priority level: {priority}");
                return false;
        }

        // The subject is the header followed by the device, for example the critical header text
        // plus "PC-01".
        userSubject += triggeredDevice;

        try
        {
            Log(StageStrings.TicketCreator.CreatingTicket);
            var authentication = zenDeskConfiguration.UsePassword
                ? ZenDeskAuthentication.GetNewBasicAuthentication(zenDeskConfiguration.Username,
                    zenDeskConfiguration.PasswordOrAPIToken)
                : ZenDeskAuthentication.GetNewTokenAuthentication(zenDeskConfiguration.Username,
                    zenDeskConfiguration.PasswordOrAPIToken);
            // A null authentication is turned into an exception so the catch below logs it and
            // returns false.
            if (authentication is null)
            {
                throw new Exception("Failed to get ZenDesk authentication");
            }

            var zenDeskConnection = new ZenDeskConnection(zenDeskConfiguration.Subdomain, authentication,
                zenDeskConfiguration.UseDefaultProxySettings, zenDeskConfiguration.ProxySettings);
            // Email is not null here, because blank values were rejected above.
            zenDeskConnection.CreateTicket(name, zenDeskConfiguration.Email!, message, userSubject, priority);
        }
        catch (Exception ex)
        {
            LogExceptionInformation(ex);
            return false;
        }

        return true;
    }

    /// <summary>
    /// Errors from the configuration provider are logged and become null, which the caller treats
    /// as not configured.
    /// </summary>
    private ZendeskConfiguration? GetConfiguration()
    {
        if (_getZenConfiguration is null)
        {
            Log(StageStrings.TicketCreator.NoConfigurationProvider);
            return null;
        }


        try
        {
            return _getZenConfiguration();
        }
        catch (Exception ex)
        {
            LogExceptionInformation(ex);
            return null;
        }
    }

    /// <summary>
    /// Logging must never throw, since callers use it inside their own catch blocks.
    /// </summary>
    private void LogExceptionInformation(Exception? ex)
    {
        if (_logWithErrorDetails is null || ex is null)
        {
            return;
        }


        try
        {
            _logWithErrorDetails(StageStrings.General.Exception, ex.ToString());
        }
        catch
        {
            // do not allow to throw an exception outside
        }
    }

    private void Log(string? logString)
    {
        if (_logWithErrorDetails is null || string.IsNullOrWhiteSpace(logString))
        {
            return;
        }


        try
        {
            // Plain log messages are written under the general exception heading as well.
            _logWithErrorDetails(StageStrings.General.Exception, logString);
        }
        catch
        {
            // do not allow to throw an exception outside
        }
    }
}

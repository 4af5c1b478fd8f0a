/*
 * Sends notifications to Pagerduty when the configuration allows the given priority. Send reads a
 * fresh configuration on every call through the supplied obtainer. It checks that the integration
 * is enabled and a service key is set, then applies the per-priority forwarding switch. It
 * prefixes critical and elevated messages, opens a new connection and sends the event. Every
 * rejection or failure yields false rather than an exception. WriteLog and LogError swallow errors
 * from the logger so that logging can't break a send.
 */
using System;
using RalleZa.Service.Configuration.Integration.PagerDuty;
using RalleZa.Service.Configuration.PagerDuty;
using RalleZa.Types;

/// <summary>
/// Implementation of <see cref="INotificationChannel"/> interface using Pagerduty.
/// </summary>
public sealed class PagerDutyNotifier : NotificationSenderBase, INotificationChannel, IDisposable
{
	private const string SenderName = "Pagerduty";

	private readonly Func<PagerdutyConfiguration> instanceObtainer;

	private readonly Action<string, string> logger;

	/// <summary>
	/// The constructor
	/// </summary>
	/// <param name="instanceObtainer">The Pagerduty configuration obtainer</param>
	/// <param name="logger">The logger that're used for loggin.</param>
	public PagerDutyNotifier(Func<PagerdutyConfiguration> instanceObtainer, Action<string, string> logger)
	{
		if (instanceObtainer == null)
		{
			throw new ArgumentNullException("instanceObtainer");
		}
		if (logger == null)
		{
			throw new ArgumentNullException("logger");
		}
		this.instanceObtainer = instanceObtainer;
		this.logger = logger;
		// Stores Send in the inherited sendDelegate field.
		this.sendDelegate = Send;
	}

	/// <summary>
	/// Send message
	/// </summary>
	/// <param name="subject">The message subject</param>
	/// <param name="source">The source to send message to</param>
	/// <param name="message">The message content</param>
	/// <param name="priority">Message priority</param>
	/// <returns>True if succeess</returns>
	public bool Send(String subject, String source, String message, NotificationPriority priority)
	{
		// Initial checks
		var config = GetConfig();
		if (config == null)
		{
			return false;
		}
		// A disabled integration or a blank service key returns false without writing anything to
		// the log.
		if (!config.Enabled || string.IsNullOrWhiteSpace(config.ServiceKey))
		{
			return false;
		}
		// Check message priority
		var messageToSend = string.Empty;
		// Each known priority has its own forwarding switch. An unknown enum value is logged and
		// rejected.
		switch (priority)
		{
			case NotificationPriority.Higher:
				if (!config.ForwardCriticalPriority)
				{
					WriteLog(string.Format("Not forwarding notification because forward of notifications with {0} priority are not configured to be forwarded.", priority));
					return false;
				}
				// The prefix is joined directly to the text, so Higher with "Disk full" is sent as
				// "(CRITICAL)Disk full". Normal and Lower get no prefix.
				messageToSend = "(CRITICAL)";
				break;
			case NotificationPriority.High:
				if (!config.ForwardElevatedPriority)
				{
					WriteLog(string.Format("Not forwarding notification because forward of notifications with {0} priority are not configured to be forwarded.", priority));
					return false;
				}
				messageToSend = "(ELEVATED)";
				break;
			case NotificationPriority.Normal:
				if (!config.ForwardNormalPriority)
				{
					WriteLog(string.Format("Not forwarding notification because forward of notifications with {0} priority are not configured to be forwarded.", priority));
					return false;
				}
				break;
			case NotificationPriority.Lower:
				if (!config.ForwardLowPriority)
				{
					WriteLog(string.Format("Not forwarding notification because forward of notifications with {0} priority are not configured to be forwarded.", priority));
					return false;
				}
				break;
			default:
				WriteLog(string.Format("Unknown notification message priority {0}. Not forwarding notification", priority));
				return false;
		}
		// Add message to pagerduty message
		messageToSend += message;

		// Execute Pagerduty
		try
		{
			WriteLog("Creating Pagerduty event (incident)...");
			// Each send builds its own connection from the current key and proxy settings.
			var connection = new PagerDutyConnection(config.ServiceKey, config.UseDefaultProxySettings, config.ProxySettings);
			connection.SendEvent(messageToSend);
		}
		catch (Exception e)
		{
			// A failed send is logged with its full exception text and reported as false.
			LogError(e);
			return false;
		}

		return true;
	}

	/// <summary>
	/// An exception from the obtainer is logged and mapped to null, which Send treats as "do not
	/// send".
	/// </summary>
	private PagerdutyConfiguration GetConfig()
	{
		if (instanceObtainer == null)
		{
			WriteLog("Pagerduty configuration obtainer is null. Not sending Pagerduty event.");
			return null;
		}
		try
		{
			var instance = instanceObtainer();
			return instance;
		}
		catch (Exception e)
		{
			LogError(e);
			return null;
		}
	}

	/// <summary>
	/// Log an Exception
	/// </summary>
	private void LogError(Exception ex)
	{
		if (this.logger == null || ex == null)
		{
			return;
		}
		// Logger failures are ignored.
		try
		{
			this.logger(SenderName, ex.ToString());
		}
		catch(Exception)
		{
			// Nop
		}
	}

	/// <summary>
	/// Write log
	/// </summary>
	private void WriteLog(string message)
	{
		// Blank messages are skipped.
		if (this.logger == null || string.IsNullOrWhiteSpace(message))
		{
			return;
		}
		try
		{
			this.logger(SenderName, message);
		}
		catch (Exception)
		{
			// Nop
		}
	}
}

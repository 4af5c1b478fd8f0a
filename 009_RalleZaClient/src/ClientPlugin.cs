/*
 * Base class for plugins that reach their host only through events. The host subscribes handlers,
 * and the plugin's non-virtual methods for notifications, tracing, computer info and key/value
 * storage forward to those handlers; when a handler is missing they return false or null, or do
 * nothing. The host drives the plugin the other way by calling the virtual hooks, whose base
 * versions do nothing or return simple defaults, so a plugin overrides only what it uses. Sending
 * a notification checks the text, asks the host whether sending is allowed, trims the text and
 * caps it at 5000 characters, then passes a Notification to OnNotificationAdded and returns the
 * host's answer.
 */
using System;
using System.Windows.Forms;

namespace RalleZa.Client
{
    /// <summary>
    /// Implements IDataStore through SetValueForKey and GetValueForKey, which keep nothing
    /// themselves and depend on the host's OnSetValueForKey and OnGetValueForKey handlers.
    /// </summary>
    public abstract class ClientPlugin : IDataStore
    {
        /// <summary>
        /// With the bool-returning delegates, a multicast event yields only the last subscribed
        /// handler's return value, so when several handlers are attached the earlier answers are
        /// discarded.
        /// </summary>
        public delegate bool CanSendNotificationDelegate(object sender, string notificationIdentifier);
        public delegate bool CanSendNotificationsDelegate(object sender);
        public delegate bool NotificationAddedDelegate(object sender, Notification notification, bool allowMultipleNotifications);
        public delegate void TraceDelegate(object sender, string logMessage);
        public delegate ComputerInfo ComputerInfoDelegate(object sender);

        public delegate string GetValueForKeyDelegate(object sender, string key);

        public delegate void SetValueForKeyDelegate(object sender, string key, string value);

        public event NotificationAddedDelegate OnNotificationAdded;
        public event TraceDelegate OnTrace;
        public event CanSendNotificationsDelegate OnCanSendNotifications;
        public event CanSendNotificationDelegate OnCanSendNotification;
        public event ComputerInfoDelegate OnComputerInfo;

        public event GetValueForKeyDelegate OnGetValueForKey;
        public event SetValueForKeyDelegate OnSetValueForKey;

        /// <summary>
        /// No events are wired here; until the host subscribes, every forwarding member takes its
        /// fallback of false, null or no action.
        /// </summary>
        public ClientPlugin()
        {
        }

        public ComputerInfo GetComputerInfo()
        {
            return (OnComputerInfo != null) ? OnComputerInfo(this) : null;
        }

        public virtual Version GetMinimumRequiredAgentVersion()
        {
            return null;
        }

        public bool CanSendNotifications
        {
            get
            {
                // Sending cannot work without an OnNotificationAdded handler, so that is checked
                // first; after that, OnCanSendNotifications must exist and return true.
                if (OnNotificationAdded == null) return false;
                return OnCanSendNotifications != null && OnCanSendNotifications(this);
            }
        }
        
        /// <summary>
        /// Unlike the CanSendNotifications property, this does not check OnNotificationAdded, and
        /// neither SendNotificationToAllDevices overload calls it; a null identifier is forwarded
        /// to the host unchanged.
        /// </summary>
        public bool CanSendNotification(string identifier = null)
        {
            if (OnCanSendNotification == null) return false;
            return OnCanSendNotification != null && OnCanSendNotification(this, identifier);
        }

        public bool SendNotificationToAllDevices(string message, NotificationPriority priority, bool allowMultipleNotifications = false)
        {
            // Validation runs before the capability check, so a null, empty or whitespace-only
            // message throws a plain Exception even when sending is disabled.
            if (message == null || message.Trim().Length == 0) throw new Exception("Invalid notification message");
            if (!CanSendNotifications) { return false; }

            // Trimming happens before the length cap, so whitespace around the text never counts
            // toward the 5000 characters.
            message = message.Trim();
            // Example: a message that is 6200 characters after trimming is cut to its first 5000
            // characters, with no marker added.
            if (message.Length > 5000) message = message.Substring(0, 5000);

            // The result is the host handler's return value, so false can also mean the host
            // declined this particular notification.
            return OnNotificationAdded != null && OnNotificationAdded(this, new Notification(message, priority), allowMultipleNotifications);
        }

        /// <summary>
        /// Sends a notification to all devices
        /// </summary>
        /// <param name="message">The notification message</param>
        /// <param name="priority">The notification priority</param>
        /// <param name="allowMultipleNotifications">Whether to allow sending multiple notifications</param>
        /// <param name="notificationIdentifier">The notification identifier potentially used to control multiple notifications. The identifier is case-sensitive. Eg: PrinterOffline. Length must be between 1 and 64 characters.</param>
        /// <returns>True if the notification was sent, false otherwise</returns>
        /// <exception cref="T:System.Exception">Thrown when the notification message is null or empty</exception>
        public bool SendNotificationToAllDevices(string message, NotificationPriority priority, bool allowMultipleNotifications, string notificationIdentifier)
        {
            if (message == null || message.Trim().Length == 0)
                throw new Exception("Invalid notification message");

            if (!CanSendNotifications)
                return false;

            message = message.Trim();
            if (message.Length > 5000)
                message = message.Substring(0, 5000);

            // A null, empty or whitespace-only identifier falls back to a Notification without an
            // identifier; any other identifier is passed unchanged and untrimmed, so "
            // PrinterOffline" and "PrinterOffline" stay different.
            return OnNotificationAdded != null && OnNotificationAdded(this, string.IsNullOrWhiteSpace(notificationIdentifier)
                ? new Notification(message, priority)
                : new Notification(message, priority, notificationIdentifier), allowMultipleNotifications);
        }

        /// <summary>
        /// ToString is sealed to return this value, so overriding the name also changes how the
        /// plugin prints.
        /// </summary>
        public virtual string GetPluginName()
        {
            return "Untitled";
        }

        public virtual string GetPluginDescription()
        {
            return "No description available";
        }

        public virtual void PluginLoaded()
        {
        }

        public virtual void PluginUnloaded()
        {
        }

        public virtual void NotificationDeleted()
        {

        }

        public virtual void NonRepeatingNotificationDeleted(string identifier)
        {

        }

        public virtual void PluginDataCheck()
        {
        }

        public virtual void CommandReceived(int commandId)
        {
        }

        public virtual Groups GetAdditionalComputerDetails()
        {
            return null;
        }


        public virtual void PageCommandReceived(int pageId, int commandId)
        {
        }

        public virtual Groups GetPageDetails(int pageId)
        {
            return null;
        }

        public void Trace(string logMessage)
        {
            if (OnTrace != null) OnTrace(this, logMessage);
        }

        public virtual Form GetConfigurationForm()
        {
            return null;
        }

        public void SetValueForKey(string key, string value)
        {
            // Copying the event to a local first means a handler removed on another thread between
            // the null check and the call cannot cause a NullReferenceException.
            SetValueForKeyDelegate setValueForKeyDelegate = OnSetValueForKey;
            if (setValueForKeyDelegate == null)
            {
                return;
            }

            setValueForKeyDelegate(this, key, value);
        }
        public string GetValueForKey(string key)
        {
            GetValueForKeyDelegate getValueForKeyDelegate = OnGetValueForKey;
            if (getValueForKeyDelegate == null)
            {
                // A null result here cannot be told apart from a host handler that returns null
                // for an unknown key.
                return null;
            }

            return getValueForKeyDelegate(this, key);
        }

        /// <summary>
        /// There is one hook for each InputItem kind, and each value parameter has the same type as
        /// the matching item's Value.
        /// </summary>
        public virtual void TextInputValueChanged(string inputId, string inputValue)
        {
        }

        public virtual void NumericInputValueChanged(string inputId, int inputValue)
        {
        }

        public virtual void DateInputValueChanged(string inputId, Date inputValue)
        {
        }

        public virtual void TimeInputValueChanged(string inputId, Time inputValue)
        {
        }

        public virtual void DateTimeInputValueChanged(string inputId, DateTime inputValue)
        {
        }

        /// <summary>
        /// Receives an id rather than the PickListItem itself; PickListItems.FindListItemWithId
        /// maps the id back to the item.
        /// </summary>
        public virtual void PickListInputValueChanged(string inputId, int pickListItemId)
        {
        }

        /// <summary>
        /// Version(1, 0) has major 1 and minor 0, and leaves Build and Revision at -1.
        /// </summary>
        public virtual System.Version GetPluginVersion()
        {
            return new System.Version(1, 0);
        }

        public sealed override string ToString()
        {
            return GetPluginName();
        }

        public sealed override bool Equals(object obj)
        {
            // The base here is object, so equality is reference identity and derived plugins
            // cannot redefine it; GetHashCode is sealed the same way so the two stay consistent.
            return base.Equals(obj);
        }

        public sealed override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}

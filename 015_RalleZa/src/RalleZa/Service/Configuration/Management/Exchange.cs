/*
 * Each query or command method builds one cmdlet call as a name plus name/value pairs. Run turns
 * those pairs into arguments, builds a RemoteShell for the current endpoint and credentials, and
 * returns the result objects as property dictionaries, which small mappers copy into the RalleZa
 * types. When MonitorEnabled is set, a timer calls CheckMonitoredItems at once and then every five
 * minutes. Under a lock, each check compares database mount states with those kept from the
 * previous check, compares queue message counts with a threshold and converts mailbox sizes to
 * gigabytes, raising an event for each finding. Server, ServerVersion, DomainController, the
 * credentials and the notify settings are read when a call or check runs, so changes apply to the
 * next one.
 */
using ExchangeShell;
using RalleZa.Types;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security;
using System.Text.RegularExpressions;
using System.Threading;

namespace RalleZa.Service.Configuration.Management
{
    /// <summary>
    /// Manages one Exchange organization through the Exchange management shell of its server: the
    /// mailbox, queue, database, connector and transport cmdlets the agent and the manager run, and
    /// a monitor that checks the databases, queues and chosen mailboxes and raises an event for each
    /// finding.
    /// </summary>
    public class Exchange
    {
        /// <summary>
        /// 2^30 bytes, the divisor that turns a TotalItemSize byte count into the gigabyte figure
        /// compared with each mailbox's SizeThreshold.
        /// </summary>
        private const Decimal BytesPerGigabyte = 1024m * 1024m * 1024m;
        /// <summary>
        /// Captures the digits and separators inside the parenthesised byte count of a size text;
        /// ParseBytes strips the separators again before parsing.
        /// </summary>
        private static readonly Regex SizeInBytes = new Regex(@"\(([\d,.\s]+) bytes\)");

        /// <summary>
        /// Period of the monitor timer; the first check runs immediately when monitoring is
        /// enabled.
        /// </summary>
        private static readonly TimeSpan CheckInterval = TimeSpan.FromMinutes(5);

        /// <summary>
        /// Guards starting and stopping the timer, so two concurrent enables cannot create two
        /// timers.
        /// </summary>
        private readonly Object monitorLock = new Object();
        /// <summary>
        /// Held for a whole check, so a timer callback that fires while a slow check is still
        /// running waits instead of running alongside it and racing on lastMountedStates.
        /// </summary>
        private readonly Object checkLock = new Object();
        /// <summary>
        /// Mount state each database had at the previous check, keyed by database name ignoring
        /// case; read and written only inside CheckDatabases while checkLock is held.
        /// </summary>
        private readonly Dictionary<String, Boolean> lastMountedStates = new Dictionary<String, Boolean>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Non-null only while monitoring is enabled.
        /// </summary>
        private Timer monitorTimer;
        private Boolean monitorEnabled;
        /// <summary>
        /// Read by Run for every cmdlet, so values replaced through UpdateCredentials apply to the
        /// next call, including the next monitor check.
        /// </summary>
        private String username;
        private SecureString password;

        /// <summary>
        /// Initializes a new instance of the <see cref="Exchange"/> class.
        /// </summary>
        /// <param name="serverVersion">The server generation, which decides the shell's cmdlets.</param>
        /// <param name="server">The server whose management shell is used (a host name, or host:port).</param>
        /// <param name="username">The administrator account.</param>
        /// <param name="password">The administrator password.</param>
        public Exchange(ExchangeServerVersion serverVersion, String server, String username, SecureString password)
        {
            // No connection is made here; the server is first contacted by a query, a command or
            // TestConnectivity.
            this.ServerVersion = serverVersion;
            this.Server = server;
            this.UpdateCredentials(username, password);
        }

        /// <summary>Raised by the monitor with the databases found dismounted since the last check.</summary>
        public event Action<ICollection<ExchangeDatabase>> OnDatabasesDismounted;

        /// <summary>Raised by the monitor with the databases found mounted again since the last check.</summary>
        public event Action<ICollection<ExchangeDatabase>> OnDatabasesMounted;

        /// <summary>Raised by the monitor for each queue holding more messages than the threshold.</summary>
        public event Action<ExchangeQueue> OnHighQueueSize;

        /// <summary>Raised by the monitor for each monitored mailbox larger than its threshold (in GB): the mailbox, its server and its size in GB.</summary>
        public event Action<ExchangeMonitoredMailbox, String, Decimal> OnHighMailboxSize;

        /// <summary>
        /// Chooses the endpoint scheme and path in ConnectionUri, the transport cmdlet noun and
        /// whether Run adds DomainController.
        /// </summary>
        public ExchangeServerVersion ServerVersion { get; set; }

        /// <summary>
        /// Read on every Run; a blank value makes each cmdlet call throw InvalidOperationException
        /// from ConnectionUri.
        /// </summary>
        public String Server { get; set; }

        /// <summary>The domain controller the 2007/2010 cmdlets read from and write to, when set.</summary>
        public String DomainController { get; set; }

        /// <summary>
        /// Either this flag or NotifyDatabaseDismounted makes a check query the databases; each
        /// flag gates only its own event, but mount states are recorded whenever either is on.
        /// </summary>
        public Boolean NotifyDatabaseMounted { get; set; }

        public Boolean NotifyDatabaseDismounted { get; set; }

        public Boolean NotifyHighQueueSize { get; set; }

        /// <summary>
        /// A queue is reported only when its message count is strictly greater than this value, so
        /// with 50 a queue of 50 is not reported and one of 51 is.
        /// </summary>
        public Int32 NotifyHighQueueSizeThreshold { get; set; }

        /// <summary>
        /// Mailboxes are checked only when this is true and MonitoredMailboxes is non-null; each
        /// entry's SizeThreshold is in gigabytes.
        /// </summary>
        public Boolean MonitorMailboxes { get; set; }

        public List<ExchangeMonitoredMailbox> MonitoredMailboxes { get; set; }

        /// <summary>
        /// Starts or stops the monitor. Enabling it checks at once and then every five minutes.
        /// </summary>
        public Boolean MonitorEnabled
        {
            get { return this.monitorEnabled; }
            set
            {
                lock (this.monitorLock)
                {
                    // Setting the current value again does nothing, so a second enable cannot
                    // leave an earlier running timer behind.
                    if (value == this.monitorEnabled)
                    {
                        return;
                    }
                    this.monitorEnabled = value;
                    if (value)
                    {
                        // Due time zero runs the first check at once on a thread-pool thread;
                        // later ones follow every CheckInterval, and the monitor events are raised
                        // on those threads.
                        this.monitorTimer = new Timer(this.CheckMonitoredItems, null, TimeSpan.Zero, CheckInterval);
                    }
                    else
                    {
                        // Disposing stops further callbacks, but a check already running continues
                        // to its end.
                        this.monitorTimer.Dispose();
                        this.monitorTimer = null;
                    }
                }
            }
        }

        /// <summary>
        /// Only stores the values; nothing is validated or contacted until the next Run.
        /// </summary>
        public void UpdateCredentials(String username, SecureString password)
        {
            this.username = username;
            this.password = password;
        }

        /// <summary>
        /// Connects to the server's shell and reads its servers; throws with the reason when that fails.
        /// </summary>
        public void TestConnectivity()
        {
            // Any exception from the shell reaches the caller; the returned objects are discarded.
            this.Run("Get-ExchangeServer");
        }

        public List<ExchangeServer> GetServersInfo()
        {
            // Each returned object becomes one ExchangeServer; properties the shell leaves out end
            // up null through Text.
            return this.Run("Get-ExchangeServer").Select(o => new ExchangeServer
            {
                Name = Text(o, "Name"),
                ServerRole = Text(o, "ServerRole"),
                AdminDisplayVersion = Text(o, "AdminDisplayVersion")
            }).ToList();
        }

        #region Mailboxes

        public ExchangeMailbox GetMailbox(String identity)
        {
            // FirstOrDefault yields null when the cmdlet returns no object.
            return this.Run("Get-Mailbox", "Identity", identity).Select(ToMailbox).FirstOrDefault();
        }

        /// <summary>Mailboxes whose name, alias or address contains the text (at most 100).</summary>
        public List<ExchangeMailbox> SearchMailboxes(String text)
        {
            // The cap of 100 is passed to the cmdlet as its result size, so the server stops after
            // 100 matches rather than this code trimming a longer list.
            return this.Run("Get-Mailbox", "Anr", text, "ResultSize", 100).Select(ToMailbox).ToList();
        }

        /// <summary>Every mailbox, as an entry the manager can pick for size monitoring.</summary>
        public List<ExchangeMonitoredMailbox> GetMonitorableMailboxes()
        {
            // Unlimited lifts the cmdlet's default result size so every mailbox is listed; the
            // identity read here is what CheckMailboxes later passes back as Identifier.
            return this.Run("Get-Mailbox", "ResultSize", "Unlimited").Select(o => new ExchangeMonitoredMailbox
            {
                Identifier = Text(o, "Identity"),
                DisplayName = Text(o, "DisplayName"),
                UserPrincipalName = Text(o, "UserPrincipalName")
            }).ToList();
        }

        public void SetGALVisibility(String identity, Boolean visible)
        {
            // The cmdlet's flag means hidden, so the requested visibility is inverted: visible
            // true sends false.
            this.Run("Set-Mailbox", "Identity", identity, "HiddenFromAddressListsEnabled", !visible);
        }

        public ExchangeMailboxStatistics GetMailboxStatistics(String identity)
        {
            // All fields are copied as text, so ItemCount and LastLogonTime keep the shell's own
            // formatting.
            return this.Run("Get-MailboxStatistics", "Identity", identity).Select(o => new ExchangeMailboxStatistics
            {
                Identity = Text(o, "Identity"),
                DisplayName = Text(o, "DisplayName"),
                ItemCount = Text(o, "ItemCount"),
                LastLogonTime = Text(o, "LastLogonTime"),
                StorageLimitStatus = Text(o, "StorageLimitStatus")
            }).FirstOrDefault();
        }

        public ExchangeMailboxMAPIConnectivity GetMailboxMAPIConnectivity(String identity)
        {
            // Identity comes from the argument rather than the result, so the returned entry names
            // the mailbox the way the caller asked for it.
            return this.Run("Test-MAPIConnectivity", "Identity", identity).Select(o => new ExchangeMailboxMAPIConnectivity
            {
                Identity = identity,
                Result = Text(o, "Result"),
                Error = Text(o, "Error")
            }).FirstOrDefault();
        }

        public ExchangeMailboxProtocols GetMailboxProtocols(String identity)
        {
            return this.Run("Get-CASMailbox", "Identity", identity).Select(o => new ExchangeMailboxProtocols
            {
                Identity = Text(o, "Identity"),
                OWAEnabled = Flag(o, "OWAEnabled"),
                ActiveSyncEnabled = Flag(o, "ActiveSyncEnabled"),
                POPEnabled = Flag(o, "PopEnabled"),
                IMAPEnabled = Flag(o, "ImapEnabled"),
                MAPIEnabled = Flag(o, "MAPIEnabled")
            }).FirstOrDefault();
        }

        public void SetMailboxProtocolState(String identity, ExchangeProtocol protocol, Boolean enable)
        {
            String parameter;
            // Maps each protocol to the Set-CASMailbox parameter of the same name that
            // GetMailboxProtocols reads back; an unmapped value throws before any cmdlet runs.
            switch (protocol)
            {
                case ExchangeProtocol.OWA:
                    parameter = "OWAEnabled";
                    break;
                case ExchangeProtocol.ActiveSync:
                    parameter = "ActiveSyncEnabled";
                    break;
                case ExchangeProtocol.POP:
                    parameter = "PopEnabled";
                    break;
                case ExchangeProtocol.IMAP:
                    parameter = "ImapEnabled";
                    break;
                case ExchangeProtocol.MAPI:
                    parameter = "MAPIEnabled";
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(protocol), protocol, "Unknown mailbox protocol.");
            }
            this.Run("Set-CASMailbox", "Identity", identity, parameter, enable);
        }

        #endregion

        #region Queues

        /// <summary>The transport queues, at most <paramref name="resultSize"/> of them (all when it is 0 or less).</summary>
        public List<ExchangeQueue> GetQueues(Int32 resultSize)
        {
            // Example: 25 sends 25, while 0 or -1 sends Unlimited; the monitor passes 0 to see
            // every queue.
            Object size = resultSize > 0 ? (Object)resultSize : "Unlimited";
            return this.Run("Get-Queue", "ResultSize", size).Select(ToQueue).ToList();
        }

        public ExchangeQueue GetQueue(String identity)
        {
            return this.Run("Get-Queue", "Identity", identity).Select(ToQueue).FirstOrDefault();
        }

        public void SuspendQueue(String identity)
        {
            this.Run("Suspend-Queue", "Identity", identity);
        }

        public void ResumeQueue(String identity)
        {
            this.Run("Resume-Queue", "Identity", identity);
        }

        public void RetryQueue(String identity)
        {
            this.Run("Retry-Queue", "Identity", identity);
        }

        #endregion

        #region Servers and databases

        public List<ExchangeServiceHealth> TestServiceHealth(String server)
        {
            return this.Run("Test-ServiceHealth", "Server", server).Select(o => new ExchangeServiceHealth
            {
                Role = Text(o, "Role"),
                RequiredServicesRunning = Flag(o, "RequiredServicesRunning"),
                ServicesNotRunning = Texts(o, "ServicesNotRunning")
            }).ToList();
        }

        /// <summary>The mailbox databases of a server, or of the organization when no server is given.</summary>
        public List<ExchangeDatabase> GetDatabases(String server)
        {
            // With a null server Run drops the Server pair, so the cmdlet lists every database;
            // Status true asks for the live mount state that ToDatabase reads.
            return this.Run("Get-MailboxDatabase", "Server", server, "Status", true).Select(ToDatabase).ToList();
        }

        public ExchangeDatabase GetDatabase(String name)
        {
            return this.Run("Get-MailboxDatabase", "Identity", name, "Status", true).Select(ToDatabase).FirstOrDefault();
        }

        public List<ExchangeReplicationTestResult> GetReplicationHealth(String server)
        {
            // The server name is passed as Identity; each returned check becomes one entry.
            return this.Run("Test-ReplicationHealth", "Identity", server).Select(o => new ExchangeReplicationTestResult
            {
                Server = Text(o, "Server"),
                Check = Text(o, "Check"),
                Result = Text(o, "Result"),
                Error = Text(o, "Error")
            }).ToList();
        }

        /// <summary>
        /// Mounts or dismounts a database, or moves its active copy to <paramref name="targetServer"/>.
        /// </summary>
        public void ExecuteDatabaseCommand(String name, ExchangeDatabaseCommand command, String targetServer)
        {
            switch (command)
            {
                case ExchangeDatabaseCommand.Mount:
                    this.Run("Mount-Database", "Identity", name);
                    break;
                case ExchangeDatabaseCommand.Dismount:
                    // Confirm false keeps the cmdlet from waiting on a confirmation prompt.
                    this.Run("Dismount-Database", "Identity", name, "Confirm", false);
                    break;
                case ExchangeDatabaseCommand.Move:
                    // The target is checked before anything runs, so a move without a server
                    // throws ArgumentException and leaves the database untouched.
                    if (String.IsNullOrWhiteSpace(targetServer))
                    {
                        throw new ArgumentException("Moving a database needs the server to activate it on.", nameof(targetServer));
                    }
                    this.Run("Move-ActiveMailboxDatabase", "Identity", name, "ActivateOnServer", targetServer, "Confirm", false);
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(command), command, "Unknown database command.");
            }
        }

        public ExchangeServerTransportLimits GetServerTransportLimits(String server)
        {
            // The cmdlet noun depends on ServerVersion; FirstOrDefault gives null when the shell
            // returns nothing for the server.
            return this.Run("Get-" + this.TransportNoun, "Identity", server).Select(o => new ExchangeServerTransportLimits
            {
                Server = Text(o, "Name"),
                MaxOutboundConnections = Text(o, "MaxOutboundConnections"),
                MaxPerDomainOutboundConnections = Text(o, "MaxPerDomainOutboundConnections"),
                MaxConnectionRatePerMinute = Text(o, "MaxConnectionRatePerMinute")
            }).FirstOrDefault();
        }

        /// <summary>Sets one transport limit of a server to <paramref name="value"/> (a number, or "unlimited").</summary>
        public void ExecuteServerTransportLimitCommand(String server, ExchangeServerTransportLimitCommand command, String value)
        {
            String parameter;
            switch (command)
            {
                case ExchangeServerTransportLimitCommand.SetMaxOutboundConnections:
                    parameter = "MaxOutboundConnections";
                    break;
                case ExchangeServerTransportLimitCommand.SetMaxPerDomainOutboundConnections:
                    parameter = "MaxPerDomainOutboundConnections";
                    break;
                case ExchangeServerTransportLimitCommand.SetMaxConnectionRatePerMinute:
                    parameter = "MaxConnectionRatePerMinute";
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(command), command, "Unknown transport limit command.");
            }
            // Checked after the command mapping, so an unknown command throws
            // ArgumentOutOfRangeException even when the value is also empty; the value is sent as
            // text unchanged.
            if (String.IsNullOrWhiteSpace(value))
            {
                throw new ArgumentException("A transport limit needs a value.", nameof(value));
            }
            this.Run("Set-" + this.TransportNoun, "Identity", server, parameter, value);
        }

        /// <summary>The 2007/2010 shell calls the transport settings TransportServer, later ones TransportService.</summary>
        private String TransportNoun
        {
            get { return this.ServerVersion == ExchangeServerVersion.Ex2007 ? "TransportServer" : "TransportService"; }
        }

        #endregion

        #region Connectors

        public List<ExchangeReceiveConnector> GetReceiveConnectors(String server)
        {
            return this.Run("Get-ReceiveConnector", "Server", server).Select(ToReceiveConnector).ToList();
        }

        public ExchangeReceiveConnector GetReceiveConnector(String identity)
        {
            return this.Run("Get-ReceiveConnector", "Identity", identity).Select(ToReceiveConnector).FirstOrDefault();
        }

        /// <summary>Enables or disables a receive connector. The completion command is the caller's own follow-up and is not run here.</summary>
        public void ExecuteReceiveConnectorCommand(String identity, ExchangeReceiveConnectorCommand command, String completionCommand)
        {
            // Only Enable and Disable are accepted; the command becomes the boolean Enabled
            // parameter of the cmdlet.
            if (command != ExchangeReceiveConnectorCommand.Enable && command != ExchangeReceiveConnectorCommand.Disable)
            {
                throw new ArgumentOutOfRangeException(nameof(command), command, "Unknown receive connector command.");
            }
            this.Run("Set-ReceiveConnector", "Identity", identity, "Enabled", command == ExchangeReceiveConnectorCommand.Enable);
        }

        public List<ExchangeSendConnector> GetSendConnectors()
        {
            return this.Run("Get-SendConnector").Select(ToSendConnector).ToList();
        }

        public ExchangeSendConnector GetSendConnector(String identity)
        {
            return this.Run("Get-SendConnector", "Identity", identity).Select(ToSendConnector).FirstOrDefault();
        }

        /// <summary>Enables or disables a send connector. The completion command is the caller's own follow-up and is not run here.</summary>
        public void ExecuteSendConnectorCommand(String identity, ExchangeSendConnectorCommand command, String completionCommand)
        {
            if (command != ExchangeSendConnectorCommand.Enable && command != ExchangeSendConnectorCommand.Disable)
            {
                throw new ArgumentOutOfRangeException(nameof(command), command, "Unknown send connector command.");
            }
            this.Run("Set-SendConnector", "Identity", identity, "Enabled", command == ExchangeSendConnectorCommand.Enable);
        }

        #endregion

        #region Monitor

        private void CheckMonitoredItems(Object state)
        {
            // Checks never overlap: one that starts while another runs waits for it.
            lock (this.checkLock)
            {
                // Any exception, including one thrown by an event handler, ends the whole check:
                // later sections are skipped until the next tick.
                try
                {
                    // The database query runs when either database notification is on, so mount
                    // states stay current even if only one event is wanted.
                    if (this.NotifyDatabaseMounted || this.NotifyDatabaseDismounted)
                    {
                        this.CheckDatabases();
                    }
                    if (this.NotifyHighQueueSize)
                    {
                        foreach (ExchangeQueue queue in this.GetQueues(0))
                        {
                            Int32 count;
                            // Counts that do not parse as an Int32 are skipped rather than treated
                            // as zero.
                            if (Int32.TryParse(queue.MessageCount, out count) && count > this.NotifyHighQueueSizeThreshold)
                            {
                                this.OnHighQueueSize?.Invoke(queue);
                            }
                        }
                    }
                    if (this.MonitorMailboxes && this.MonitoredMailboxes != null)
                    {
                        this.CheckMailboxes();
                    }
                }
                catch (Exception)
                {
                    // The server may be unreachable for a while: the next check tries again.
                }
            }
        }

        /// <summary>
        /// A database counts as mounted until a check sees it otherwise, so one found dismounted on the
        /// first check is reported, and one found mounted again after being seen dismounted is reported.
        /// </summary>
        private void CheckDatabases()
        {
            // Changes are collected first, so each event is raised at most once per check with all
            // affected databases.
            List<ExchangeDatabase> dismounted = new List<ExchangeDatabase>();
            List<ExchangeDatabase> mounted = new List<ExchangeDatabase>();
            foreach (ExchangeDatabase database in this.GetDatabases(null))
            {
                Boolean wasMounted;
                // An unseen name defaults to mounted. Trace: the first check finds DB1 dismounted,
                // reports it as dismounted and records false; a later check finding it mounted
                // reports it as mounted; a database mounted on first sight is recorded but not
                // reported.
                if (!this.lastMountedStates.TryGetValue(database.Name, out wasMounted))
                {
                    wasMounted = true;
                }
                if (wasMounted && !database.Mounted)
                {
                    dismounted.Add(database);
                }
                else if (!wasMounted && database.Mounted)
                {
                    mounted.Add(database);
                }
                // Recorded even when the matching notification is off, so turning it on later
                // compares against the latest state rather than an old one.
                this.lastMountedStates[database.Name] = database.Mounted;
            }
            if (dismounted.Count > 0 && this.NotifyDatabaseDismounted)
            {
                this.OnDatabasesDismounted?.Invoke(dismounted);
            }
            if (mounted.Count > 0 && this.NotifyDatabaseMounted)
            {
                this.OnDatabasesMounted?.Invoke(mounted);
            }
        }

        private void CheckMailboxes()
        {
            // Iterates a copy, so adding or removing monitored mailboxes during the loop does not
            // invalidate the enumeration.
            foreach (ExchangeMonitoredMailbox mailbox in this.MonitoredMailboxes.ToList())
            {
                // One cmdlet per mailbox; an exception for one mailbox ends the whole check
                // through the catch in CheckMonitoredItems.
                Dictionary<String, Object> statistics = this.Run("Get-MailboxStatistics", "Identity", mailbox.Identifier).FirstOrDefault();
                Decimal? bytes = statistics == null ? null : ParseBytes(statistics, "TotalItemSize");
                // A mailbox with no statistics or an unparseable size is skipped without an event.
                if (!bytes.HasValue)
                {
                    continue;
                }
                // Example: 3,758,096,384 bytes / 1,073,741,824 = 3.50 GB, which raises the event
                // for a threshold of 3 but not of 3.5, since the test is strictly greater;
                // Math.Round to two places rounds midpoints to even.
                Decimal sizeInGigabytes = Math.Round(bytes.Value / BytesPerGigabyte, 2);
                if (sizeInGigabytes > mailbox.SizeThreshold)
                {
                    this.OnHighMailboxSize?.Invoke(mailbox, Text(statistics, "ServerName"), sizeInGigabytes);
                }
            }
        }

        /// <summary>A size is either a number of bytes or the shell's "3.5 GB (3,758,096,384 bytes)" text.</summary>
        private static Decimal? ParseBytes(Dictionary<String, Object> item, String name)
        {
            Object value;
            // Missing or null properties give null, which CheckMailboxes treats as an unknown
            // size.
            if (!item.TryGetValue(name, out value) || value == null)
            {
                return null;
            }
            if (!(value is String))
            {
                // Numeric values, such as a byte count already deserialized as a number, convert
                // directly; an object that is not convertible throws.
                return Convert.ToDecimal(value, CultureInfo.InvariantCulture);
            }
            Match match = SizeInBytes.Match((String)value);
            Decimal bytes;
            // The captured group keeps separators, as in 3,758,096,384; removing every non-digit
            // leaves 3758096384, which NumberStyles.None accepts. Text without a parenthesised
            // byte count returns null.
            if (match.Success && Decimal.TryParse(Regex.Replace(match.Groups[1].Value, @"[^\d]", String.Empty), NumberStyles.None, CultureInfo.InvariantCulture, out bytes))
            {
                return bytes;
            }
            return null;
        }

        #endregion

        #region Shell

        /// <summary>
        /// Runs one cmdlet in the server's management shell with the given name/value parameter pairs;
        /// null values are left out, and the 2007/2010 cmdlets get the domain controller when one is set.
        /// </summary>
        private List<Dictionary<String, Object>> Run(String command, params Object[] parameters)
        {
            Dictionary<String, Object> arguments = new Dictionary<String, Object>();
            // Parameters come in name/value pairs: i steps by two, and a trailing name without a
            // value is ignored. Each name must be a string or the cast throws.
            for (Int32 i = 0; i + 1 < parameters.Length; i += 2)
            {
                // Null values are dropped, so optional arguments such as the server in
                // GetDatabases(null) are simply not passed.
                if (parameters[i + 1] != null)
                {
                    arguments[(String)parameters[i]] = parameters[i + 1];
                }
            }
            // Added after the caller's pairs, so it overrides any DomainController a caller
            // passed.
            if (this.ServerVersion == ExchangeServerVersion.Ex2007 && !String.IsNullOrWhiteSpace(this.DomainController))
            {
                arguments["DomainController"] = this.DomainController;
            }
            // A new RemoteShell is built for each cmdlet with the current endpoint and
            // credentials, so changes to Server, ServerVersion or the credentials apply from the
            // next call.
            return new RemoteShell(this.ConnectionUri, this.username, this.password).Invoke(command, arguments);
        }

        /// <summary>The shell endpoint of the server: plain HTTP on premises, HTTPS for Exchange Online.</summary>
        private Uri ConnectionUri
        {
            get
            {
                if (String.IsNullOrWhiteSpace(this.Server))
                {
                    throw new InvalidOperationException("No Exchange server is set.");
                }
                String scheme = this.ServerVersion == ExchangeServerVersion.Online ? "https" : "http";
                String path = this.ServerVersion == ExchangeServerVersion.Online ? "/powershell-liveid/" : "/PowerShell/";
                return new Uri(scheme + "://" + this.Server.Trim() + path);
            }
        }

        /// <summary>
        /// Missing and null properties both give null; other values use their invariant-culture
        /// text.
        /// </summary>
        private static String Text(Dictionary<String, Object> item, String name)
        {
            Object value;
            if (!item.TryGetValue(name, out value) || value == null)
            {
                return null;
            }
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Missing or null gives false; a string value must read True or False, in any letter case,
        /// or Convert.ToBoolean throws.
        /// </summary>
        private static Boolean Flag(Dictionary<String, Object> item, String name)
        {
            Object value;
            return item.TryGetValue(name, out value) && value != null && Convert.ToBoolean(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Strings are excluded because a string is itself an enumerable of characters; a missing
        /// or scalar value gives an empty list, never null.
        /// </summary>
        private static List<String> Texts(Dictionary<String, Object> item, String name)
        {
            Object value;
            if (!item.TryGetValue(name, out value) || !(value is System.Collections.IEnumerable) || value is String)
            {
                return new List<String>();
            }
            // Each element converts with the invariant culture, and a null element becomes an
            // empty string.
            return ((System.Collections.IEnumerable)value).Cast<Object>().Select(v => Convert.ToString(v, CultureInfo.InvariantCulture)).ToList();
        }

        /// <summary>
        /// Shared by GetMailbox and SearchMailboxes, so both fill the same fields.
        /// </summary>
        private static ExchangeMailbox ToMailbox(Dictionary<String, Object> o)
        {
            return new ExchangeMailbox
            {
                Identity = Text(o, "Identity"),
                DisplayName = Text(o, "DisplayName"),
                UserPrincipalName = Text(o, "UserPrincipalName"),
                Database = Text(o, "Database"),
                HiddenFromAddressListsEnabled = Flag(o, "HiddenFromAddressListsEnabled")
            };
        }

        /// <summary>
        /// MessageCount stays text here; the monitor parses it when comparing against the
        /// threshold.
        /// </summary>
        private static ExchangeQueue ToQueue(Dictionary<String, Object> o)
        {
            return new ExchangeQueue { Identity = Text(o, "Identity"), MessageCount = Text(o, "MessageCount"), Status = Text(o, "Status") };
        }

        private static ExchangeDatabase ToDatabase(Dictionary<String, Object> o)
        {
            // Mounted falls back to false when the property is missing, which CheckDatabases then
            // treats as dismounted.
            return new ExchangeDatabase { Name = Text(o, "Name"), Server = Text(o, "Server"), Mounted = Flag(o, "Mounted") };
        }

        private static ExchangeReceiveConnector ToReceiveConnector(Dictionary<String, Object> o)
        {
            // Enabled reads false when the property is absent or null, as with every Flag lookup.
            return new ExchangeReceiveConnector { Identity = Text(o, "Identity"), Server = Text(o, "Server"), Enabled = Flag(o, "Enabled") };
        }

        private static ExchangeSendConnector ToSendConnector(Dictionary<String, Object> o)
        {
            return new ExchangeSendConnector { Identity = Text(o, "Identity"), Enabled = Flag(o, "Enabled") };
        }

        #endregion
    }
}

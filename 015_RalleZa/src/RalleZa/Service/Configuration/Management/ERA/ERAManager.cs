using AntivirusConsole;
using RalleZa.Service.Configuration.Management.ERA.Types.Proxy;
using RalleZa.Types;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;

namespace RalleZa.Service.Configuration.Management.ERA
{
    /// <summary>
    /// Reads and acts on the clients of an antivirus management console through the console's API:
    /// overview, licences, clients, their scans, client tasks, and threat checks that raise
    /// <see cref="OnNewClientThreat"/> once for each threat the console reports.
    /// </summary>
    public class ERAManager : IDisposable
    {
        private static readonly TimeSpan CheckInterval = TimeSpan.FromMinutes(1);

        private readonly HashSet<String> reportedThreats = new HashSet<String>();
        private readonly Object timerLock = new Object();
        private Timer threatCheckTimer;

        public ERAManager(String server, String username, String password, Int32 port, Boolean windowsAuthentication)
        {
            this.Server = server;
            this.Username = username;
            this.Password = password;
            this.Port = port;
            this.WindowsAuthentication = windowsAuthentication;
        }

        /// <summary>Raised by the threat checks for each threat of a client not reported before.</summary>
        public event Action<ProxyERAClient, ProxyERAThreat> OnNewClientThreat;

        public String Server { get; set; }

        public String Username { get; set; }

        public String Password { get; set; }

        public Int32 Port { get; set; }

        /// <summary>Whether the username is a Windows account (DOMAIN\user) rather than a console account.</summary>
        public Boolean WindowsAuthentication { get; set; }

        /// <summary>
        /// Starts or stops the threat checks: enabling them checks at once and then every minute.
        /// </summary>
        public Boolean NotificationChecksEnabled
        {
            get { return this.threatCheckTimer != null; }
            set
            {
                lock (this.timerLock)
                {
                    if (value && this.threatCheckTimer == null)
                    {
                        this.threatCheckTimer = new Timer(this.CheckThreats, null, TimeSpan.Zero, CheckInterval);
                    }
                    else if (!value && this.threatCheckTimer != null)
                    {
                        this.threatCheckTimer.Dispose();
                        this.threatCheckTimer = null;
                    }
                }
            }
        }

        /// <summary>
        /// The console's version and client counts. A failing console gives an overview that carries
        /// the error; only a missing API throws.
        /// </summary>
        public ERAOverview GetOverview()
        {
            try
            {
                Dictionary<String, Object> info = this.Call("GetServerInfo").First();
                return new ERAOverview
                {
                    ServerVersion = Text(info, "ServerVersion"),
                    ClientCount = Number(info, "ClientCount"),
                    ClientsWithThreats = Number(info, "ClientsWithThreats")
                };
            }
            catch (ERAMissingAPIException)
            {
                throw;
            }
            catch (Exception ex)
            {
                return new ERAOverview { IsError = true, ErrorMessage = ex.Message };
            }
        }

        /// <summary>The licences as the console reports them.</summary>
        public ERALicenseInfo GetLicenseInfo()
        {
            return new ERALicenseInfo
            {
                Licenses = this.Call("GetLicenses").Select(o => new ERALicenseDetails
                {
                    ProductName = Text(o, "ProductName"),
                    Seats = Number(o, "Seats"),
                    ExpirationDate = Time(o, "ExpirationDate").Value
                }).ToList()
            };
        }

        /// <summary>
        /// One page of the clients the filter selects: from <paramref name="start"/>, at most
        /// <paramref name="limit"/> of them (all when it is 0 or less), with the count of all.
        /// </summary>
        public ERAClients GetClients(Int32 start, Int32 limit, ERAClientFilter filter)
        {
            if (filter != ERAClientFilter.All && filter != ERAClientFilter.WithThreats)
            {
                throw new ArgumentOutOfRangeException(nameof(filter), filter, "Unknown client filter.");
            }
            List<ERAClient> clients = this.Call("GetClients", "withThreats", filter == ERAClientFilter.WithThreats).Select(o => new ERAClient
            {
                Id = Number(o, "Id"),
                Name = Text(o, "Name"),
                ProductName = Text(o, "ProductName"),
                VirusSignatureDb = Text(o, "VirusSignatureDb"),
                ThreatCount = Number(o, "ThreatCount")
            }).ToList();
            IEnumerable<ERAClient> page = clients.Skip(Math.Max(start, 0));
            return new ERAClients { TotalCount = clients.Count, Clients = (limit > 0 ? page.Take(limit) : page).ToList() };
        }

        public ERAClientDetails GetClientDetails(Int32 clientId)
        {
            return this.Call("GetClient", "id", clientId).Select(o => new ERAClientDetails
            {
                Id = Number(o, "Id"),
                Name = Text(o, "Name"),
                ProductName = Text(o, "ProductName"),
                ProductVersion = Text(o, "ProductVersion"),
                VirusSignatureDb = Text(o, "VirusSignatureDb"),
                IPAddress = Text(o, "IPAddress"),
                LastConnected = Time(o, "LastConnected")
            }).FirstOrDefault();
        }

        /// <summary>A client's scans, newest first, at most <paramref name="limit"/> of them (all when it is 0 or less).</summary>
        public ERAClientScans GetClientScans(String clientId, Int32 limit)
        {
            IEnumerable<ERAClientScan> scans = this.Call("GetScans", "clientId", clientId).Select(o => new ERAClientScan
            {
                Id = Number(o, "Id"),
                Date = Time(o, "Date").Value,
                Scanned = Number(o, "Scanned"),
                Infected = Number(o, "Infected"),
                Cleaned = Number(o, "Cleaned")
            });
            return new ERAClientScans { ClientId = clientId, Scans = (limit > 0 ? scans.Take(limit) : scans).ToList() };
        }

        public ERAClientScanDetails GetClientScanDetails(Int32 scanId)
        {
            return this.Call("GetScan", "id", scanId).Select(o => new ERAClientScanDetails
            {
                Id = Number(o, "Id"),
                ClientId = Number(o, "ClientId"),
                Date = Time(o, "Date").Value,
                Log = ((System.Collections.IEnumerable)o["Log"]).Cast<Object>().Select(line => new ERAClientScanLogLine { Text = Convert.ToString(line, CultureInfo.InvariantCulture) }).ToList()
            }).FirstOrDefault();
        }

        /// <summary>Has the console run a task on a client: a scan, or a signature update.</summary>
        public void ExecuteClientTask(Int32 clientId, ERAClientTask task)
        {
            if (task != ERAClientTask.Scan && task != ERAClientTask.UpdateSignatures)
            {
                throw new ArgumentOutOfRangeException(nameof(task), task, "Unknown client task.");
            }
            this.Call("RunTask", "clientId", clientId, "task", task.ToString());
        }

        public void Dispose()
        {
            this.NotificationChecksEnabled = false;
        }

        private void CheckThreats(Object state)
        {
            lock (this.reportedThreats)
            {
                try
                {
                    foreach (Dictionary<String, Object> found in this.Call("GetThreats"))
                    {
                        ProxyERAClient client = new ProxyERAClient { Id = Number(found, "ClientId"), Name = Text(found, "ClientName"), ProductName = Text(found, "ProductName") };
                        ProxyERAThreat threat = new ProxyERAThreat { Id = Number(found, "Id"), Threat = Text(found, "Threat"), Name = Text(found, "Name") };
                        if (this.reportedThreats.Add(client.Id + "/" + threat.Id))
                        {
                            this.OnNewClientThreat?.Invoke(client, threat);
                        }
                    }
                }
                catch (Exception)
                {
                    // The console may be unreachable for a while: the next check tries again.
                }
            }
        }

        private List<Dictionary<String, Object>> Call(String operation, params Object[] parameters)
        {
            Dictionary<String, Object> arguments = new Dictionary<String, Object>();
            for (Int32 i = 0; i + 1 < parameters.Length; i += 2)
            {
                arguments[(String)parameters[i]] = parameters[i + 1];
            }
            if (String.IsNullOrWhiteSpace(this.Server))
            {
                throw new InvalidOperationException("No antivirus console server is set.");
            }
            Uri serverUri = new UriBuilder(Uri.UriSchemeHttp, this.Server.Trim(), this.Port).Uri;
            try
            {
                return CallApi(serverUri, this.Username, this.Password, this.WindowsAuthentication, operation, arguments);
            }
            catch (FileNotFoundException ex)
            {
                throw new ERAMissingAPIException("The antivirus console API is not installed on this computer.", ex);
            }
        }

        /// <summary>Makes one call through the console API; a missing API shows as its assembly failing to load when this is compiled.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static List<Dictionary<String, Object>> CallApi(Uri serverUri, String username, String password, Boolean windowsAccount, String operation, Dictionary<String, Object> arguments)
        {
            return new ConsoleApiClient(serverUri, username, password, windowsAccount).Call(operation, arguments);
        }

        private static String Text(Dictionary<String, Object> item, String name)
        {
            Object value;
            return item.TryGetValue(name, out value) && value != null ? Convert.ToString(value, CultureInfo.InvariantCulture) : null;
        }

        private static Int32 Number(Dictionary<String, Object> item, String name)
        {
            Object value;
            return item.TryGetValue(name, out value) && value != null ? Convert.ToInt32(value, CultureInfo.InvariantCulture) : 0;
        }

        private static DateTime? Time(Dictionary<String, Object> item, String name)
        {
            String text = Text(item, name);
            return text == null ? (DateTime?)null : DateTime.Parse(text, CultureInfo.InvariantCulture);
        }
    }
}

using System;
using System.Collections.Generic;
using System.DirectoryServices;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using RalleZa.Service.Configuration.Management.Interfaces;
using RalleZa.Types;

namespace RalleZa.Service.Configuration.Management.ADSI
{
    /// <summary>
    /// The Active Directory forest of a directory server, over LDAP through System.DirectoryServices
    /// (ADSI on Windows; Mono's own LDAP client elsewhere): the forest and its domains with their
    /// functional levels, users and groups, the user commands, and the locked-user check.
    /// </summary>
    public class ActiveDirectoryManager : IActiveDirectoryManager
    {
        /// <summary>The userAccountControl flag of a disabled account.</summary>
        private const int AccountDisable = 0x2;

        private static readonly string[] ForestModes =
        {
            "Windows2000Forest", "Windows2003InterimForest", "Windows2003Forest", "Windows2008Forest",
            "Windows2008R2Forest", "Windows8Forest", "Windows2012R2Forest", "Windows2016Forest"
        };

        private static readonly string[] DomainModes =
        {
            "Windows2000NativeDomain", "Windows2003InterimDomain", "Windows2003Domain", "Windows2008Domain",
            "Windows2008R2Domain", "Windows8Domain", "Windows2012R2Domain", "Windows2016Domain"
        };

        private static readonly string[] UserProperties =
        {
            "sAMAccountName", "displayName", "distinguishedName", "userAccountControl", "lockoutTime", "accountExpires"
        };

        private static readonly string[] GroupProperties =
        {
            "sAMAccountName", "distinguishedName", "description", "groupType", "member"
        };

        /// <summary>Mono's DirectoryEntry commits text values only, sent as UTF-8.</summary>
        private static readonly bool OnMono = Type.GetType("Mono.Runtime") != null;

        private readonly string server;
        private readonly TimeSpan lockCheckInterval;
        private readonly object sync = new object();
        private string rootNamingContext;

        /// <summary>Domain DNS and NetBIOS names to their naming contexts.</summary>
        private Dictionary<string, string> namingContexts = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        private Timer lockTimer;
        private Dictionary<string, HashSet<string>> lockedUsers;

        /// <summary>
        /// server is what to bind to: a domain name (serverless binding, Windows) or a directory
        /// server's host[:port]. Reads the forest at once, throwing when the directory is not reachable.
        /// </summary>
        public ActiveDirectoryManager(string server)
            : this(server, TimeSpan.FromMinutes(1))
        {
        }

        /// <summary>lockCheckInterval: how often the locked users are read while UserLockNotifications is on.</summary>
        public ActiveDirectoryManager(string server, TimeSpan lockCheckInterval)
        {
            this.server = server;
            this.lockCheckInterval = lockCheckInterval;
            UpdateState();
        }

        public event Action<string, string[]> OnUsersLocked;

        public string Server => server;

        public string ForestName { get; private set; }

        public string ForestMode { get; private set; }

        public List<ADDomain> Domains { get; private set; }

        /// <summary>
        /// While on, the locked users of every domain are read periodically and OnUsersLocked is raised
        /// with those locked since the last reading; those already locked when it is turned on are not reported.
        /// </summary>
        public bool UserLockNotifications
        {
            get
            {
                lock (sync)
                {
                    return lockTimer != null;
                }
            }
            set
            {
                lock (sync)
                {
                    if (value == (lockTimer != null))
                    {
                        return;
                    }
                    if (value)
                    {
                        lockedUsers = ReadLockedUsers();
                        lockTimer = new Timer(CheckLockedUsers, null, lockCheckInterval, Timeout.InfiniteTimeSpan);
                    }
                    else
                    {
                        lockTimer.Dispose();
                        lockTimer = null;
                    }
                }
            }
        }

        public void UpdateState()
        {
            string configuration;
            int forestLevel;
            DirectoryEntry rootDse = Entry("RootDSE");
            try
            {
                configuration = Convert.ToString(rootDse.Properties["configurationNamingContext"].Value);
                rootNamingContext = Convert.ToString(rootDse.Properties["rootDomainNamingContext"].Value);
                forestLevel = Convert.ToInt32(rootDse.Properties["forestFunctionality"].Value);
            }
            finally
            {
                Close(rootDse);
            }

            var contexts = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            var domains = new List<ADDomain>();
            foreach (SearchResultValues crossRef in Search("CN=Partitions," + configuration, "(&(objectClass=crossRef)(nETBIOSName=*))",
                SearchScope.OneLevel, "nCName", "dnsRoot", "nETBIOSName"))
            {
                string context = crossRef.Text("nCName");
                string name = crossRef.Text("dnsRoot");
                contexts[name] = context;
                contexts[crossRef.Text("nETBIOSName")] = context;
                SearchResultValues head = Search(context, "(objectClass=*)", SearchScope.Base, "msDS-Behavior-Version", "ntMixedDomain").Single();
                domains.Add(new ADDomain { Name = name, Mode = DomainMode((int)head.Number("msDS-Behavior-Version"), head.Number("ntMixedDomain") != 0) });
                if (string.Equals(context, rootNamingContext, StringComparison.OrdinalIgnoreCase))
                {
                    ForestName = name;
                }
            }
            ForestMode = forestLevel >= 0 && forestLevel < ForestModes.Length ? ForestModes[forestLevel] : "Unknown";
            namingContexts = contexts;
            Domains = domains;
        }

        public void AddADUserToGroup(string accountIdentity, string groupIdentity)
        {
            string user = FindUser(accountIdentity, null).DistinguishedName;
            Modify(FindGroup(groupIdentity, null).DistinguishedName, entry => entry.Properties["member"].Add(user));
        }

        public void RemoveADUserFromGroup(string accountIdentity, string groupIdentity)
        {
            string user = FindUser(accountIdentity, null).DistinguishedName;
            Modify(FindGroup(groupIdentity, null).DistinguishedName, entry => entry.Properties["member"].Remove(user));
        }

        /// <summary>The group becomes the user's primary group; the user must already be a member of it.</summary>
        public void SetADUserDefaultGroup(string accountIdentity, string groupIdentity)
        {
            string group = FindGroup(groupIdentity, null).DistinguishedName;
            long token = Search(group, "(objectClass=group)", SearchScope.Base, "primaryGroupToken").Single().Number("primaryGroupToken");
            Modify(FindUser(accountIdentity, null).DistinguishedName, entry => entry.Properties["primaryGroupID"].Value = Stored(token));
        }

        public void DisableUser(string username)
        {
            Modify(FindUser(username, null).DistinguishedName,
                entry => entry.Properties["userAccountControl"].Value = Stored(Convert.ToInt32(entry.Properties["userAccountControl"].Value) | AccountDisable));
        }

        public void EnableUser(string username)
        {
            Modify(FindUser(username, null).DistinguishedName,
                entry => entry.Properties["userAccountControl"].Value = Stored(Convert.ToInt32(entry.Properties["userAccountControl"].Value) & ~AccountDisable));
        }

        public void UnlockUser(string username)
        {
            Modify(FindUser(username, null).DistinguishedName, entry => entry.Properties["lockoutTime"].Value = Stored(0));
        }

        /// <summary>Sets a new password (unicodePwd: the quoted password in UTF-16LE); changePasswordAtNextLogon clears pwdLastSet after it.</summary>
        public void ResetUserPassword(string username, string password, bool changePasswordAtNextLogon)
        {
            string user = FindUser(username, null).DistinguishedName;
            Modify(user, entry => entry.Properties["unicodePwd"].Value = Stored(Encoding.Unicode.GetBytes("\"" + password + "\"")));
            if (changePasswordAtNextLogon)
            {
                Modify(user, entry => entry.Properties["pwdLastSet"].Value = Stored(0));
            }
        }

        public void ExecuteUserCommand(string username, ADUserCommandType type)
        {
            switch (type)
            {
                case ADUserCommandType.Enable:
                    EnableUser(username);
                    break;
                case ADUserCommandType.Disable:
                    DisableUser(username);
                    break;
                case ADUserCommandType.Unlock:
                    UnlockUser(username);
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(type), type, "No such user command.");
            }
        }

        public void SetUserExpirationDate(string username, DateTime? date)
        {
            // accountExpires is a file time; 0 is never. Written as text, which ADSI converts too.
            string value = date.HasValue ? date.Value.ToFileTime().ToString(CultureInfo.InvariantCulture) : "0";
            Modify(FindUser(username, null).DistinguishedName, entry => entry.Properties["accountExpires"].Value = value);
        }

        public List<ADUser> GetLockedUsers(string domain)
        {
            return Search(DomainContext(domain), UserFilter("(lockoutTime>=1)"), SearchScope.Subtree, UserProperties).Select(ToUser).ToList();
        }

        public List<ADUser> SearchUsersInDomain(string domain, string wildCard)
        {
            return Search(DomainContext(domain), UserFilter("(sAMAccountName=" + Escape(wildCard, true) + ")"), SearchScope.Subtree, UserProperties)
                .Select(ToUser).ToList();
        }

        /// <summary>Null when there is no such user in the domain.</summary>
        public ADUser GetUser(string username, string domain)
        {
            return FindUser(username, domain, false);
        }

        public ADUserGroups GetAllGroupsForUser(string username, string domain)
        {
            ADUser user = FindUser(username, domain);
            SearchResultValues values = Search(user.DistinguishedName, UserFilter(""), SearchScope.Base, "memberOf", "primaryGroupID").Single();
            long primaryGroupId = values.Number("primaryGroupID");

            // primaryGroupToken is constructed: it is read from the groups, it cannot be searched for.
            ADGroup primary = Search(DomainContext(domain), "(objectClass=group)", SearchScope.Subtree, GroupProperties.Concat(new[] { "primaryGroupToken" }).ToArray())
                .Where(group => group.Number("primaryGroupToken") == primaryGroupId).Select(ToGroup).FirstOrDefault();
            var groups = new List<ADGroup>();
            if (primary != null)
            {
                groups.Add(primary);
            }
            foreach (string group in values.Texts("memberOf"))
            {
                groups.AddRange(Search(group, "(objectClass=group)", SearchScope.Base, GroupProperties).Select(ToGroup));
            }
            return new ADUserGroups { UserName = user.Name, DomainName = domain, PrimaryGroup = primary, Groups = groups };
        }

        public List<ADGroup> SearchGroupsInDomain(string domain, string wildCard)
        {
            return Search(DomainContext(domain), "(&(objectClass=group)(sAMAccountName=" + Escape(wildCard, true) + "))", SearchScope.Subtree, GroupProperties)
                .Select(ToGroup).ToList();
        }

        /// <summary>Null when there is no such group in the domain.</summary>
        public ADGroup GetGroup(string groupName, string domain)
        {
            return FindGroup(groupName, domain, false);
        }

        /// <summary>A user by logon name, user@domain, DOMAIN\name or distinguished name; in the given domain, else in all.</summary>
        private ADUser FindUser(string identity, string domain, bool required = true)
        {
            return Find(identity, domain, UserFilter, UserProperties, ToUser, required);
        }

        private ADGroup FindGroup(string identity, string domain, bool required = true)
        {
            return Find(identity, domain, condition => "(&(objectClass=group)" + condition + ")", GroupProperties, ToGroup, required);
        }

        private T Find<T>(string identity, string domain, Func<string, string> filter, string[] properties, Func<SearchResultValues, T> convert, bool required)
            where T : class
        {
            IEnumerable<SearchResultValues> found;
            if (identity.Contains("="))
            {
                found = Search(identity, filter(""), SearchScope.Base, properties);
            }
            else
            {
                int slash = identity.IndexOf('\\');
                if (slash >= 0)
                {
                    domain = identity.Substring(0, slash);
                    identity = identity.Substring(slash + 1);
                }
                string name = Escape(identity, false);
                string condition = filter("(|(sAMAccountName=" + name + ")(userPrincipalName=" + name + "))");
                IEnumerable<string> contexts = string.IsNullOrEmpty(domain) ? namingContexts.Values.Distinct() : new[] { DomainContext(domain) };
                found = contexts.SelectMany(context => Search(context, condition, SearchScope.Subtree, properties));
            }
            T result = found.Select(convert).FirstOrDefault();
            if (result == null && required)
            {
                throw new ArgumentException("No such account in the directory: " + identity);
            }
            return result;
        }

        private string DomainContext(string domain)
        {
            if (string.IsNullOrEmpty(domain))
            {
                return rootNamingContext;
            }
            string context;
            return namingContexts.TryGetValue(domain, out context) ? context : "DC=" + string.Join(",DC=", domain.Split('.'));
        }

        private static string UserFilter(string condition)
        {
            return "(&(objectClass=user)(!(objectClass=computer))" + condition + ")";
        }

        /// <summary>Escapes a filter value (RFC 4515); with wildcard, * stays a wildcard.</summary>
        private static string Escape(string value, bool wildcard)
        {
            var text = new StringBuilder();
            foreach (char c in value)
            {
                switch (c)
                {
                    case '*': text.Append(wildcard ? "*" : "\\2a"); break;
                    case '(': text.Append("\\28"); break;
                    case ')': text.Append("\\29"); break;
                    case '\\': text.Append("\\5c"); break;
                    case '\0': text.Append("\\00"); break;
                    default: text.Append(c); break;
                }
            }
            return text.ToString();
        }

        private static ADUser ToUser(SearchResultValues values)
        {
            long lockout = values.Number("lockoutTime");
            long expires = values.Number("accountExpires");
            return new ADUser
            {
                Name = values.Text("sAMAccountName"),
                DisplayName = values.Text("displayName"),
                DistinguishedName = values.Text("distinguishedName"),
                Enabled = (values.Number("userAccountControl") & AccountDisable) == 0,
                Locked = lockout > 0,
                LockoutTime = lockout > 0 ? DateTime.FromFileTime(lockout) : (DateTime?)null,
                AccountExpirationDate = expires > 0 && expires != long.MaxValue ? DateTime.FromFileTime(expires) : (DateTime?)null
            };
        }

        private static ADGroup ToGroup(SearchResultValues values)
        {
            // groupType: 0x2 global, 0x4 domain local, 0x8 universal; the sign bit marks a security group.
            long groupType = values.Number("groupType");
            return new ADGroup
            {
                Name = values.Text("sAMAccountName"),
                DistinguishedName = values.Text("distinguishedName"),
                Description = values.Text("description"),
                Scope = (groupType & 0x4) != 0 ? ADGroupScope.DomainLocal : (groupType & 0x8) != 0 ? ADGroupScope.Universal : ADGroupScope.Global,
                Type = (groupType & 0x80000000) != 0 ? ADGroupType.Security : ADGroupType.Distribution,
                Members = values.Texts("member").ToList()
            };
        }

        private static string DomainMode(int level, bool mixed)
        {
            if (level == 0 && mixed)
            {
                return "Windows2000MixedDomain";
            }
            return level >= 0 && level < DomainModes.Length ? DomainModes[level] : "Unknown";
        }

        /// <summary>Numbers go to Mono as their digits, bytes as the text whose UTF-8 encoding they are (ASCII only).</summary>
        private static object Stored(object value)
        {
            if (!OnMono)
            {
                return value;
            }
            byte[] bytes = value as byte[];
            if (bytes == null)
            {
                return Convert.ToString(value, CultureInfo.InvariantCulture);
            }
            if (bytes.Any(b => b >= 0x80))
            {
                throw new NotSupportedException("Under Mono only a password of ASCII characters can be set.");
            }
            return new string(bytes.Select(b => (char)b).ToArray());
        }

        private DirectoryEntry Entry(string distinguishedName)
        {
            return new DirectoryEntry("LDAP://" + server + "/" + distinguishedName, null, null,
                AuthenticationTypes.Secure | AuthenticationTypes.Signing | AuthenticationTypes.Sealing);
        }

        private void Modify(string distinguishedName, Action<DirectoryEntry> change)
        {
            DirectoryEntry entry = Entry(distinguishedName);
            try
            {
                change(entry);
                entry.CommitChanges();
            }
            finally
            {
                Close(entry);
            }
        }

        private List<SearchResultValues> Search(string baseName, string filter, SearchScope scope, params string[] properties)
        {
            DirectoryEntry root = Entry(baseName);
            var searcher = new DirectorySearcher(root, filter, properties, scope);
            try
            {
                using (SearchResultCollection results = searcher.FindAll())
                {
                    return results.Cast<SearchResult>().Select(result => new SearchResultValues(result)).ToList();
                }
            }
            finally
            {
                Close(searcher);
                Close(root);
            }
        }

        /// <summary>
        /// Disposes an entry or searcher, which closes its connection. Not under Mono, whose LDAP client
        /// aborts its reader thread on closing, which crashes Mono 6.8 now and then: there the connection
        /// stays open until the server closes it.
        /// </summary>
        private static void Close(IDisposable item)
        {
            if (!OnMono)
            {
                item.Dispose();
            }
        }

        private Dictionary<string, HashSet<string>> ReadLockedUsers()
        {
            return Domains.ToDictionary(domain => domain.Name,
                domain => new HashSet<string>(GetLockedUsers(domain.Name).Select(user => user.Name), StringComparer.OrdinalIgnoreCase));
        }

        private void CheckLockedUsers(object state)
        {
            Dictionary<string, HashSet<string>> now = null;
            try
            {
                now = ReadLockedUsers();
            }
            catch (Exception)
            {
                // The directory is not reachable now: read again next time.
            }
            Dictionary<string, HashSet<string>> before;
            lock (sync)
            {
                if (lockTimer == null)
                {
                    return;
                }
                before = lockedUsers;
                if (now != null)
                {
                    lockedUsers = now;
                }
                lockTimer.Change(lockCheckInterval, Timeout.InfiniteTimeSpan);
            }
            if (now == null)
            {
                return;
            }
            foreach (KeyValuePair<string, HashSet<string>> domain in now)
            {
                HashSet<string> known;
                string[] newlyLocked = domain.Value.Where(user => !before.TryGetValue(domain.Key, out known) || !known.Contains(user)).ToArray();
                if (newlyLocked.Length > 0)
                {
                    OnUsersLocked?.Invoke(domain.Key, newlyLocked);
                }
            }
        }

        /// <summary>The values of one search result, whose types differ: numbers on Windows, text under Mono.</summary>
        private sealed class SearchResultValues
        {
            private readonly ResultPropertyCollection properties;

            public SearchResultValues(SearchResult result)
            {
                properties = result.Properties;
            }

            public IEnumerable<string> Texts(string name)
            {
                return properties.Contains(name) ? properties[name].Cast<object>().Select(value => Convert.ToString(value, CultureInfo.InvariantCulture)) : Enumerable.Empty<string>();
            }

            public string Text(string name)
            {
                return Texts(name).FirstOrDefault();
            }

            /// <summary>0 when the value is not set.</summary>
            public long Number(string name)
            {
                return properties.Contains(name) ? Convert.ToInt64(properties[name][0], CultureInfo.InvariantCulture) : 0;
            }
        }
    }
}

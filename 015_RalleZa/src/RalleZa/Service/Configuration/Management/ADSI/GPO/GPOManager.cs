using System;
using System.Collections.Generic;
using System.DirectoryServices;
using System.IO;
using System.Linq;
using System.Text;
using RalleZa.Service.Configuration.Management.Interfaces;

namespace RalleZa.Service.Configuration.Management.ADSI.GPO
{
    /// <summary>
    /// The group policy object that deploys the agent to the computers of a domain at their start:
    /// one per domain, its policy container in the directory (CN=Policies,CN=System of the domain,
    /// over LDAP as the forest's Active Directory manager binds) and its files in the domain's
    /// SYSVOL share (the agent's installers and a computer startup script that runs them with the
    /// deployment token), linked to the domain or to its organizational units of the unit filter's
    /// name. All of it is done with the domain administrator's login and password.
    /// </summary>
    public class GPOManager : IGPOManager
    {
        /// <summary>The policy's display name, by which it is found again.</summary>
        public const string PolicyName = "Agent Deployment";

        /// <summary>The client-side extensions that apply computer startup scripts (scripts, and the scripts' tool).</summary>
        private const string ScriptExtensions = "[{42B5FAAE-6536-11D2-AE5A-0000F87571E3}{40B6664F-4972-11D1-A7CA-0000F87571E3}]";

        /// <summary>Mono's DirectoryEntry: it does not survive closing its connection (see ActiveDirectoryManager), and adds entries without their class.</summary>
        private static readonly bool OnMono = Type.GetType("Mono.Runtime") != null;

        private readonly Func<IActiveDirectoryManager> activeDirectoryManager;
        private readonly IImpersonationManager impersonationManager;
        private readonly List<string> installerPaths;

        /// <summary>
        /// activeDirectoryManager gives the forest's directory; installerPaths are the agent's
        /// installers on this computer, which the policy runs.
        /// </summary>
        public GPOManager(Func<IActiveDirectoryManager> activeDirectoryManager, IImpersonationManager impersonationManager, IEnumerable<string> installerPaths)
        {
            this.activeDirectoryManager = activeDirectoryManager;
            this.impersonationManager = impersonationManager;
            this.installerPaths = new List<string>(installerPaths ?? new string[0]);
        }

        /// <summary>
        /// Unlinks the deployment policy from the domains (every domain of the forest when the filter
        /// is empty, else those it names, separated by commas) or their units of the unit filter's
        /// name; a policy linked nowhere any more is deleted with its files.
        /// </summary>
        public void DisableAutoDeployment(string login, string password, string domainFilter, string ouFilter)
        {
            string server = activeDirectoryManager().Server;
            foreach (string domain in Domains(domainFilter))
            {
                string context = Context(domain);
                string policy = FindPolicy(server, login, password, context);
                if (policy == null)
                {
                    continue;
                }
                string link = Link(policy);
                foreach (string target in Targets(server, login, password, context, ouFilter))
                {
                    Modify(server, login, password, target, entry =>
                    {
                        string links = Convert.ToString(entry.Properties["gPLink"].Value) ?? string.Empty;
                        int at = links.IndexOf(link, StringComparison.OrdinalIgnoreCase);
                        if (at < 0)
                        {
                            return false;
                        }
                        links = links.Remove(at, link.Length);
                        if (links.Length == 0)
                        {
                            // Removing the value, which Mono's DirectoryEntry sends, where it sends no Clear.
                            entry.Properties["gPLink"].Remove(entry.Properties["gPLink"].Value);
                        }
                        else
                        {
                            entry.Properties["gPLink"].Value = links;
                        }
                        return true;
                    });
                }
                if (Search(server, login, password, context, "(gPLink=*" + Guid(policy) + "*)", SearchScope.Subtree).Count == 0)
                {
                    DeletePolicy(server, login, password, domain, policy);
                }
            }
        }

        /// <summary>
        /// Moves the deployment from the old domains and unit to the new ones, and has the policy run
        /// the installers with the deployment token (given anew each time, so computers apply it again).
        /// A new unit filter that names no unit of a domain throws before anything is changed.
        /// </summary>
        public void RefreshAutoDeploymentConfiguration(string login, string password, string newDomainNameFilter, string oldDomainNameFilter, string newOuFilter, string oldOuFilter, string deploymentToken)
        {
            string server = activeDirectoryManager().Server;
            var targets = new Dictionary<string, List<string>>();
            foreach (string domain in Domains(newDomainNameFilter))
            {
                targets[domain] = Targets(server, login, password, Context(domain), newOuFilter);
                if (targets[domain].Count == 0)
                {
                    throw new ArgumentException("The domain " + domain + " has no organizational unit " + newOuFilter + ".");
                }
            }
            DisableAutoDeployment(login, password, oldDomainNameFilter, oldOuFilter);
            foreach (string domain in targets.Keys)
            {
                string context = Context(domain);
                string policy = FindPolicy(server, login, password, context) ?? CreatePolicy(server, login, password, domain, context);
                int version = 0;
                Modify(server, login, password, policy, entry =>
                {
                    version = Convert.ToInt32(entry.Properties["versionNumber"].Value) + 1;
                    entry.Properties["versionNumber"].Value = version.ToString();
                    return true;
                });
                WriteFiles(login, password, domain, Guid(policy), version, deploymentToken);
                string link = Link(policy);
                foreach (string target in targets[domain])
                {
                    Modify(server, login, password, target, entry =>
                    {
                        string links = Convert.ToString(entry.Properties["gPLink"].Value) ?? string.Empty;
                        if (links.IndexOf(link, StringComparison.OrdinalIgnoreCase) >= 0)
                        {
                            return false;
                        }
                        entry.Properties["gPLink"].Value = links + link;
                        return true;
                    });
                }
            }
        }

        private IEnumerable<string> Domains(string filter)
        {
            if (string.IsNullOrWhiteSpace(filter))
            {
                return activeDirectoryManager().Domains.Select(domain => domain.Name);
            }
            return filter.Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries).Select(domain => domain.Trim());
        }

        private static string Context(string domain)
        {
            return "DC=" + string.Join(",DC=", domain.Split('.'));
        }

        /// <summary>The domain's head, or its organizational units named as the filter says.</summary>
        private static List<string> Targets(string server, string login, string password, string context, string ouFilter)
        {
            if (string.IsNullOrWhiteSpace(ouFilter))
            {
                return new List<string> { context };
            }
            return Search(server, login, password, context, "(&(objectClass=organizationalUnit)(ou=" + Escape(ouFilter.Trim()) + "))", SearchScope.Subtree);
        }

        private static string FindPolicy(string server, string login, string password, string context)
        {
            return Search(server, login, password, "CN=Policies,CN=System," + context,
                "(&(objectClass=groupPolicyContainer)(displayName=" + PolicyName + "))", SearchScope.OneLevel).FirstOrDefault();
        }

        private static string CreatePolicy(string server, string login, string password, string domain, string context)
        {
            string guid = "{" + System.Guid.NewGuid().ToString().ToUpperInvariant() + "}";
            DirectoryEntry policies = Entry(server, login, password, "CN=Policies,CN=System," + context);
            try
            {
                DirectoryEntry policy = Child(policies, "CN=" + guid, "groupPolicyContainer");
                policy.Properties["displayName"].Value = PolicyName;
                policy.Properties["gPCFileSysPath"].Value = PoliciesFolder(domain) + "\\" + guid;
                policy.Properties["gPCFunctionalityVersion"].Value = "2";
                policy.Properties["gPCMachineExtensionNames"].Value = ScriptExtensions;
                policy.Properties["flags"].Value = "0";
                policy.Properties["versionNumber"].Value = "0";
                policy.CommitChanges();
                foreach (string child in new[] { "CN=Machine", "CN=User" })
                {
                    Child(policy, child, "container").CommitChanges();
                }
                return "CN=" + guid + ",CN=Policies,CN=System," + context;
            }
            finally
            {
                Close(policies);
            }
        }

        /// <summary>A new entry under parent; Mono's DirectoryEntry sends the class only as its objectClass value.</summary>
        private static DirectoryEntry Child(DirectoryEntry parent, string name, string objectClass)
        {
            DirectoryEntry child = parent.Children.Add(name, objectClass);
            if (OnMono)
            {
                child.Properties["objectClass"].Value = objectClass;
            }
            return child;
        }

        private void DeletePolicy(string server, string login, string password, string domain, string policy)
        {
            DirectoryEntry policies = Entry(server, login, password, "CN=Policies,CN=System," + Context(domain));
            DirectoryEntry entry = Entry(server, login, password, policy);
            try
            {
                foreach (DirectoryEntry child in entry.Children.Cast<DirectoryEntry>().ToList())
                {
                    entry.Children.Remove(child);
                }
                policies.Children.Remove(entry);
            }
            finally
            {
                Close(entry);
                Close(policies);
            }
            impersonationManager.RunAs(login, password, PoliciesFolder(domain), folder =>
            {
                string files = Path.Combine(folder, Guid(policy));
                if (Directory.Exists(files))
                {
                    Directory.Delete(files, true);
                }
            });
        }

        /// <summary>
        /// The policy's files: GPT.INI with its version, the installers in Machine\Scripts\Startup
        /// and scripts.ini running each at the computer's start with the deployment token.
        /// </summary>
        private void WriteFiles(string login, string password, string domain, string guid, int version, string deploymentToken)
        {
            impersonationManager.RunAs(login, password, PoliciesFolder(domain), folder =>
            {
                string files = Path.Combine(folder, guid);
                string startup = Path.Combine(files, "Machine", "Scripts", "Startup");
                Directory.CreateDirectory(startup);
                Directory.CreateDirectory(Path.Combine(files, "User"));
                var scripts = new StringBuilder("[Startup]\r\n");
                for (int i = 0; i < installerPaths.Count; i++)
                {
                    string name = Path.GetFileName(installerPaths[i]);
                    File.Copy(installerPaths[i], Path.Combine(startup, name), true);
                    scripts.Append(i).Append("CmdLine=").Append(name).Append("\r\n");
                    scripts.Append(i).Append("Parameters=-servertoken=").Append(deploymentToken).Append("\r\n");
                }
                File.WriteAllText(Path.Combine(files, "Machine", "Scripts", "scripts.ini"), scripts.ToString(), Encoding.Unicode);
                File.WriteAllText(Path.Combine(files, "GPT.INI"), "[General]\r\nVersion=" + version + "\r\ndisplayName=" + PolicyName + "\r\n");
            });
        }

        /// <summary>The domain's policies folder in its SYSVOL share.</summary>
        private static string PoliciesFolder(string domain)
        {
            return @"\\" + domain + @"\SysVol\" + domain + @"\Policies";
        }

        private static string Guid(string policy)
        {
            return policy.Substring(3, policy.IndexOf(',') - 3);
        }

        /// <summary>The policy as a gPLink names it, enabled and not enforced.</summary>
        private static string Link(string policy)
        {
            return "[LDAP://" + policy + ";0]";
        }

        private static string Escape(string value)
        {
            return value.Replace("\\", "\\5c").Replace("*", "\\2a").Replace("(", "\\28").Replace(")", "\\29");
        }

        private static DirectoryEntry Entry(string server, string login, string password, string distinguishedName)
        {
            return new DirectoryEntry("LDAP://" + server + "/" + distinguishedName, login, password,
                AuthenticationTypes.Secure | AuthenticationTypes.Signing | AuthenticationTypes.Sealing);
        }

        /// <summary>Commits the change when change says it made one.</summary>
        private static void Modify(string server, string login, string password, string distinguishedName, Func<DirectoryEntry, bool> change)
        {
            DirectoryEntry entry = Entry(server, login, password, distinguishedName);
            try
            {
                if (change(entry))
                {
                    entry.CommitChanges();
                }
            }
            finally
            {
                Close(entry);
            }
        }

        /// <summary>The distinguished names of the entries found.</summary>
        private static List<string> Search(string server, string login, string password, string baseName, string filter, SearchScope scope)
        {
            DirectoryEntry root = Entry(server, login, password, baseName);
            var searcher = new DirectorySearcher(root, filter, new[] { "distinguishedName" }, scope);
            try
            {
                using (SearchResultCollection results = searcher.FindAll())
                {
                    return results.Cast<SearchResult>().Select(result => Convert.ToString(result.Properties["distinguishedName"][0])).ToList();
                }
            }
            finally
            {
                Close(searcher);
                Close(root);
            }
        }

        private static void Close(IDisposable item)
        {
            if (!OnMono)
            {
                item.Dispose();
            }
        }
    }
}

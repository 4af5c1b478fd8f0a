using System;
using System.DirectoryServices;
using System.IO;
using System.Linq;
using System.Text;
using RalleZa.Service.Configuration.Management;
using RalleZa.Service.Configuration.Management.ADSI;
using RalleZa.Service.Configuration.Management.ADSI.GPO;
using Xunit;

namespace RalleZa.Service.Configuration.Tests
{
    /// <summary>
    /// The agent's GPO deployment through Management.ADSI.GPO.GPOManager, against the domain
    /// controller stand-in (stubs/ldap-directory) and SYSVOL shares in a folder of the network-logon
    /// stand-in.
    /// </summary>
    public class GpoManagerTests : IDisposable
    {
        private const string Corp = "DC=corp,DC=example,DC=test";
        private const string DefaultPolicyLink = "[LDAP://cn={31B2F340-016D-11D2-945F-00C04FB984F9},cn=policies,cn=system,DC=corp,DC=example,DC=test;0]";
        private readonly StandInServer stub = new StandInServer("ldap-directory", "ldap_directory_stub.py");
        private readonly string shares = Path.Combine(Path.GetTempPath(), "shares-" + Guid.NewGuid().ToString("N"));
        private readonly GPOManager gpo;

        public GpoManagerTests()
        {
            foreach (string domain in new[] { "corp.example.test", "emea.corp.example.test" })
            {
                Directory.CreateDirectory(Path.Combine(shares, domain, "SysVol", domain, "Policies"));
            }
            string installer = Path.Combine(shares, "agent-setup.exe");
            File.WriteAllText(installer, "installer");
            ImpersonationManager.SharesFolder = shares;
            var directory = new ActiveDirectoryManager(stub.Address);
            gpo = new GPOManager(() => directory, new ImpersonationManager(), new[] { installer });
        }

        public void Dispose()
        {
            stub.Dispose();
            Directory.Delete(shares, true);
        }

        [Fact]
        public void DeploymentPolicyIsCreatedLinkedMovedAndRemoved()
        {
            gpo.RefreshAutoDeploymentConfiguration(@"CORP\alice", "Alice-secret1", "corp.example.test", "corp.example.test", "Workstations", "Workstations", "token-1");
            string policy = Policies(Corp).Single();
            string guid = policy.Substring(3, 38);
            Assert.Equal(@"\\corp.example.test\SysVol\corp.example.test\Policies\" + guid, Read(policy, "gPCFileSysPath"));
            Assert.Equal("[LDAP://" + policy + ";0]", Read("OU=Workstations," + Corp, "gPLink"));
            Assert.Equal("", Read("OU=Laptops,OU=Workstations," + Corp, "gPLink"));
            Assert.Equal(DefaultPolicyLink, Read(Corp, "gPLink"));
            string files = Path.Combine(shares, "corp.example.test", "SysVol", "corp.example.test", "Policies", guid);
            Assert.Equal("installer", File.ReadAllText(Path.Combine(files, "Machine", "Scripts", "Startup", "agent-setup.exe")));
            Assert.Contains("0CmdLine=agent-setup.exe\r\n0Parameters=-servertoken=token-1", File.ReadAllText(Path.Combine(files, "Machine", "Scripts", "scripts.ini"), Encoding.Unicode));
            Assert.Contains("Version=1", File.ReadAllText(Path.Combine(files, "GPT.INI")));

            // Moved to the heads of every domain with a new token: the old policy goes with its files,
            // the domain's own policy link stays.
            gpo.RefreshAutoDeploymentConfiguration(@"CORP\alice", "Alice-secret1", "", "corp.example.test", "", "Workstations", "token-2");
            Assert.False(Directory.Exists(files));
            Assert.Equal("", Read("OU=Workstations," + Corp, "gPLink"));
            string moved = Policies(Corp).Single();
            Assert.Equal(DefaultPolicyLink + "[LDAP://" + moved + ";0]", Read(Corp, "gPLink"));
            string emea = Policies("DC=emea," + Corp).Single();
            Assert.Equal("[LDAP://" + emea + ";0]", Read("DC=emea," + Corp, "gPLink"));
            Assert.Contains("token-2", File.ReadAllText(Path.Combine(shares, "emea.corp.example.test", "SysVol", "emea.corp.example.test", "Policies", emea.Substring(3, 38), "Machine", "Scripts", "scripts.ini"), Encoding.Unicode));

            gpo.DisableAutoDeployment(@"CORP\alice", "Alice-secret1", "", "");
            Assert.Empty(Policies(Corp));
            Assert.Empty(Policies("DC=emea," + Corp));
            Assert.Equal(DefaultPolicyLink, Read(Corp, "gPLink"));
        }

        [Fact]
        public void RefusedLoginsAndMissingUnitsChangeNothing()
        {
            Assert.ThrowsAny<Exception>(() => gpo.RefreshAutoDeploymentConfiguration(@"CORP\alice", "wrong", "corp.example.test", "corp.example.test", "Workstations", "Workstations", "token-1"));
            Assert.Empty(Policies(Corp));
            gpo.RefreshAutoDeploymentConfiguration(@"CORP\alice", "Alice-secret1", "corp.example.test", "corp.example.test", "Workstations", "Workstations", "token-1");
            string policy = Policies(Corp).Single();
            Assert.Throws<ArgumentException>(() => gpo.RefreshAutoDeploymentConfiguration(@"CORP\alice", "Alice-secret1", "corp.example.test", "corp.example.test", "Servers", "Workstations", "token-2"));
            Assert.Equal("[LDAP://" + policy + ";0]", Read("OU=Workstations," + Corp, "gPLink"));
        }

        private string[] Policies(string domain)
        {
            var searcher = new DirectorySearcher(new DirectoryEntry("LDAP://" + stub.Address + "/CN=Policies,CN=System," + domain),
                "(displayName=" + GPOManager.PolicyName + ")", new[] { "distinguishedName" }, SearchScope.OneLevel);
            return searcher.FindAll().Cast<SearchResult>().Select(result => (string)result.Properties["distinguishedName"][0]).ToArray();
        }

        private string Read(string distinguishedName, string property)
        {
            return Convert.ToString(new DirectoryEntry("LDAP://" + stub.Address + "/" + distinguishedName).Properties[property].Value);
        }
    }
}

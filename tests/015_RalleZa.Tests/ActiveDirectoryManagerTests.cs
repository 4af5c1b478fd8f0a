using System;
using System.Collections.Generic;
using System.DirectoryServices;
using System.Linq;
using System.Threading;
using RalleZa.Service.Configuration.Management.ADSI;
using RalleZa.Types;
using Xunit;

namespace RalleZa.Service.Configuration.Tests
{
    /// <summary>
    /// The agent's Active Directory requests through Management.ADSI.ActiveDirectoryManager, against
    /// the domain controller stand-in (stubs/ldap-directory, its data.json forest).
    /// </summary>
    public class ActiveDirectoryManagerTests : IDisposable
    {
        private const string Corp = "corp.example.test";
        private const string Alice = "CN=Alice Archer,CN=Users,DC=corp,DC=example,DC=test";
        private readonly StandInServer stub = new StandInServer("ldap-directory", "ldap_directory_stub.py");
        private readonly ActiveDirectoryManager manager;

        public ActiveDirectoryManagerTests()
        {
            manager = new ActiveDirectoryManager(stub.Address, TimeSpan.FromMilliseconds(100));
        }

        public void Dispose()
        {
            manager.UserLockNotifications = false;
            stub.Dispose();
        }

        [Fact]
        public void ForestUsersAndGroupsAreAdministered()
        {
            Assert.Equal(Corp, manager.ForestName);
            Assert.Equal("Windows2012R2Forest", manager.ForestMode);
            Assert.Equal(new[] { "corp.example.test Windows2016Domain", "emea.corp.example.test Windows2008R2Domain" },
                manager.Domains.Select(domain => domain.Name + " " + domain.Mode));

            var raised = new List<string>();
            manager.OnUsersLocked += (domain, users) => { lock (raised) raised.Add(domain + ": " + string.Join(",", users)); };
            manager.UserLockNotifications = true;

            ADUser bob = Assert.Single(manager.GetLockedUsers(Corp));
            Assert.Equal("bob", bob.Name);
            manager.ExecuteUserCommand("bob", ADUserCommandType.Unlock);
            Assert.Empty(manager.GetLockedUsers(Corp));
            Assert.False(manager.GetUser("bob", Corp).Locked);

            manager.DisableUser("alice");
            Assert.False(manager.GetUser("alice", Corp).Enabled);
            manager.ExecuteUserCommand("alice", ADUserCommandType.Enable);
            Assert.True(manager.GetUser("alice", Corp).Enabled);

            manager.ResetUserPassword("alice", "N3w-secret", true);
            Assert.Equal(Corp, Bind("alice@corp.example.test", "N3w-secret"));
            Assert.Equal("0", Read(Alice, "pwdLastSet"));

            manager.AddADUserToGroup("alice", "Helpdesk");
            manager.RemoveADUserFromGroup(Alice, "Sales");
            Assert.Equal(new[] { Alice }, manager.GetGroup("Helpdesk", Corp).Members);
            Assert.Equal(new[] { "Domain Users", "Helpdesk" }, manager.GetAllGroupsForUser("alice", Corp).Groups.Select(group => group.Name));

            // Three wrong passwords lock alice out (the domain's lockout threshold); bob, unlocked, stays so.
            for (int i = 0; i < 3; i++)
            {
                Assert.Null(Bind("alice@corp.example.test", "wrong"));
            }
            for (int i = 0; i < 100 && raised.Count == 0; i++)
            {
                Thread.Sleep(100);
            }
            Thread.Sleep(500);
            lock (raised)
            {
                Assert.Equal(new[] { "corp.example.test: alice" }, raised);
            }
        }

        /// <summary>The domain's name as the stand-in's RootDSE gives it to a user bound with the password; null when the bind fails.</summary>
        private string Bind(string user, string password)
        {
            try
            {
                // Not disposed: Mono's client aborts its reader thread on closing, which crashes Mono 6.8 at times.
                var entry = new DirectoryEntry("LDAP://" + stub.Address + "/RootDSE", user, password);
                return ((string)entry.Properties["defaultNamingContext"].Value).Replace("DC=", "").Replace(",", ".");
            }
            catch (Exception)
            {
                return null;
            }
        }

        private string Read(string distinguishedName, string property)
        {
            return Convert.ToString(new DirectoryEntry("LDAP://" + stub.Address + "/" + distinguishedName).Properties[property].Value);
        }
    }
}

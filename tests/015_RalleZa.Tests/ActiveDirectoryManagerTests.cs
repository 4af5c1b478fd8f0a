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
            WaitFor(raised, 1);
            Thread.Sleep(500);
            lock (raised)
            {
                Assert.Equal(new[] { "corp.example.test: alice" }, raised);
            }
        }

        [Fact]
        public void AccountsAreFoundByEveryIdentityFormAndInTheirOwnDomain()
        {
            const string Dave = "CN=Dave Dunn,DC=emea,DC=corp,DC=example,DC=test";
            manager.DisableUser(@"EMEA\dave");
            Assert.False(manager.GetUser("dave", "emea.corp.example.test").Enabled);
            Assert.Null(manager.GetUser("dave", Corp));
            manager.EnableUser(Dave);
            Assert.True(manager.GetUser("dave@emea.corp.example.test", "EMEA").Enabled);

            // An exact name is no wildcard; a search takes one.
            Assert.Null(manager.GetUser("*", Corp));
            Assert.Null(manager.GetGroup("S*", Corp));
            Assert.Equal(new[] { "alice" }, manager.SearchUsersInDomain(Corp, "a*").Select(user => user.Name));
            Assert.Throws<ArgumentException>(() => manager.UnlockUser("nobody"));
        }

        [Fact]
        public void GroupsCarryTheirScopeTypeAndThePrimaryGroup()
        {
            Assert.Equal(new[] { "Domain Users Global Security", "Sales Global Security", "Newsletter Universal Distribution", "Helpdesk DomainLocal Security" },
                manager.SearchGroupsInDomain(Corp, "*").Select(group => group.Name + " " + group.Scope + " " + group.Type));

            // The primary group must be one the user is in; it then leaves the member list and the old one joins it.
            Assert.ThrowsAny<Exception>(() => manager.SetADUserDefaultGroup("alice", "Helpdesk"));
            manager.SetADUserDefaultGroup("alice", "Sales");
            ADUserGroups groups = manager.GetAllGroupsForUser("alice", Corp);
            Assert.Equal("Sales", groups.PrimaryGroup.Name);
            Assert.Equal(new[] { "Sales", "Domain Users" }, groups.Groups.Select(group => group.Name));
            Assert.Empty(manager.GetGroup("Sales", Corp).Members);
        }

        [Fact]
        public void ExpirationIsSetAndCleared()
        {
            Assert.Null(manager.GetUser("alice", Corp).AccountExpirationDate);
            Assert.Equal(DateTime.FromFileTime(133900000000000000), manager.GetUser("carol", Corp).AccountExpirationDate);

            var date = new DateTime(2031, 5, 1, 18, 30, 0);
            manager.SetUserExpirationDate("alice", date);
            Assert.Equal(date, manager.GetUser("alice", Corp).AccountExpirationDate);
            manager.SetUserExpirationDate("carol", null);
            Assert.Null(manager.GetUser("carol", Corp).AccountExpirationDate);
        }

        [Fact]
        public void RefusedRequestsChangeNothing()
        {
            Assert.Throws<ArgumentOutOfRangeException>(() => manager.ExecuteUserCommand("alice", (ADUserCommandType)7));
            Assert.True(manager.GetUser("alice", Corp).Enabled);

            // Mono's client sends text only: a password it cannot carry is refused before anything is sent.
            Assert.Throws<NotSupportedException>(() => manager.ResetUserPassword("alice", "Pässwort-1", true));
            Assert.Equal(Corp, Bind("alice@corp.example.test", "Alice-secret1"));
            Assert.NotEqual("0", Read(Alice, "pwdLastSet"));
        }

        [Fact]
        public void ALockIsReportedAgainAfterAnUnlockAndNotOnceTurnedOff()
        {
            var raised = new List<string>();
            manager.OnUsersLocked += (domain, users) => { lock (raised) raised.Add(domain + ": " + string.Join(",", users)); };
            manager.UserLockNotifications = true;
            manager.UnlockUser("bob");
            Thread.Sleep(600);
            for (int i = 0; i < 3; i++)
            {
                Bind("bob@corp.example.test", "wrong");
            }
            WaitFor(raised, 1);
            manager.UnlockUser("bob");
            Thread.Sleep(600);
            for (int i = 0; i < 3; i++)
            {
                Bind("bob@corp.example.test", "wrong");
            }
            WaitFor(raised, 2);

            manager.UserLockNotifications = false;
            manager.UnlockUser("bob");
            for (int i = 0; i < 3; i++)
            {
                Bind("bob@corp.example.test", "wrong");
            }
            Thread.Sleep(500);
            lock (raised)
            {
                Assert.Equal(new[] { "corp.example.test: bob", "corp.example.test: bob" }, raised);
            }
        }

        private static void WaitFor(List<string> raised, int count)
        {
            for (int i = 0; i < 100; i++)
            {
                lock (raised)
                {
                    if (raised.Count >= count)
                    {
                        return;
                    }
                }
                Thread.Sleep(100);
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

using System;
using System.Collections.Generic;
using RalleZa.Types;

namespace RalleZa.Service.Configuration.Management.Interfaces
{
    /// <summary>
    /// The Active Directory forest this computer belongs to: its domains, users and groups, the
    /// user commands the server sends, and the locked-user check.
    /// </summary>
    public interface IActiveDirectoryManager
    {
        /// <summary>Raised with a domain and the users found locked in it, while UserLockNotifications is on.</summary>
        event Action<string, string[]> OnUsersLocked;

        /// <summary>What the manager binds to: the domain's name, or a directory server's host[:port].</summary>
        string Server { get; }

        string ForestName { get; }

        string ForestMode { get; }

        List<ADDomain> Domains { get; }

        bool UserLockNotifications { get; set; }

        /// <summary>Reads the forest and its domains again.</summary>
        void UpdateState();

        void AddADUserToGroup(string accountIdentity, string groupIdentity);

        void RemoveADUserFromGroup(string accountIdentity, string groupIdentity);

        void SetADUserDefaultGroup(string accountIdentity, string groupIdentity);

        void DisableUser(string username);

        void EnableUser(string username);

        void UnlockUser(string username);

        void ResetUserPassword(string username, string password, bool changePasswordAtNextLogon);

        void ExecuteUserCommand(string username, ADUserCommandType type);

        /// <summary>Null makes the account never expire.</summary>
        void SetUserExpirationDate(string username, DateTime? date);

        List<ADUser> GetLockedUsers(string domain);

        List<ADUser> SearchUsersInDomain(string domain, string wildCard);

        ADUser GetUser(string username, string domain);

        ADUserGroups GetAllGroupsForUser(string username, string domain);

        List<ADGroup> SearchGroupsInDomain(string domain, string wildCard);

        ADGroup GetGroup(string groupName, string domain);
    }
}

/*
 * Manages a local machine account through System.DirectoryServices.AccountManagement and WtsUtils
 * session calls. GetValue finds or creates the named account, enables it, gives it a fresh random
 * password, adds it to a group found by SID, and returns that password. SetValue disables the
 * account under another random password, and DeleteValue logs the user off. The class has no
 * fields, so each call generates its own password and keeps none.
 */
using System;
using System.ComponentModel;
using System.DirectoryServices.AccountManagement;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using RemoteControl.Common;

public sealed class LocalAccountManager : ISettingsStore
{
    public LocalAccountManager()
    {
    }

    public void SetValue(string userName)
    {
        using (var context = new PrincipalContext(ContextType.Machine))
        {
            using (UserPrincipal user = UserPrincipal.FindByIdentity(context, userName))
            {
                if (user != null)
                {
                    // The password is reset to a value that is never returned before the account
                    // is disabled, so the password handed out by GetValue stops working.
                    user.SetPassword(GeneratePassword());
                    user.Enabled = false;
                    user.Save();
                    return;
                }

                // An unknown user name is treated as an error here rather than ignored.
                throw new Exception(StringResolver.GetString(-3871721) + userName + StringResolver.GetString(-3802001));
            }
        }
    }

    public void DeleteValue(string userName)
    {
        // Starting at Zero means the finally block closes only a handle that OpenServer actually
        // returned.
        IntPtr server = IntPtr.Zero;
        try
        {
            server = WtsUtils.OpenServer(Environment.MachineName);
            if (!WtsUtils.LogOffUser(userName, server))
            {
                throw new Exception(string.Format(StringResolver.GetString(-3871629), userName, Marshal.GetLastWin32Error()));
            }
        }
        finally
        {
            if (server != IntPtr.Zero)
            {
                WtsUtils.CloseServer(server);
            }
        }
    }

    public string GetValue(string userName)
    {
        try
        {
            string password = GeneratePassword();
            using (var context = new PrincipalContext(ContextType.Machine))
            {
                UserPrincipal user = null;
                try
                {
                    user = UserPrincipal.FindByIdentity(context, userName);
                }
                catch (PrincipalOperationException ex) when (HasNativeError(ex, 1332))
                {
                    // Only native error 1332 from the lookup gets a message naming the user. Other
                    // lookup exceptions reach the outer catch unchanged.
                    throw new Exception(string.Format(StringResolver.GetString(-3871671), userName, ex));
                }

                if (user == null)
                {
                    // A missing account is created with only a name. The Save below persists it
                    // together with the enabled flag and the password.
                    user = new UserPrincipal(context) { Name = userName };
                }

                using (user)
                {
                    user.Enabled = true;
                    user.SetPassword(password);
                    user.Save();

                    // Membership is added only if the group is found. A missing group is skipped
                    // without error, and the password is still returned.
                    using (GroupPrincipal group = GroupPrincipal.FindByIdentity(context, IdentityType.Sid, StringResolver.GetString(-3871586)))
                    {
                        if (group != null)
                        {
                            try
                            {
                                if (!user.IsMemberOf(group))
                                {
                                    group.Members.Add(user);
                                    group.Save();
                                }
                            }
                            catch (PrincipalOperationException ex) when (HasNativeError(ex, 1789))
                            {
                                // Native error 1789 during the membership step gets its own
                                // message. A PrincipalExistsException is ignored, so the password
                                // is returned anyway.
                                throw new Exception(string.Format(StringResolver.GetString(-3871613), userName, ex));
                            }
                            catch (PrincipalExistsException)
                            {
                            }
                        }

                        return password;
                    }
                }
            }
        }
        catch (Exception ex)
        {
            // Every failure, including the messages built above, leaves as a CodedException with
            // code 2 that carries only the message text.
            throw new CodedException(ex.Message, 2);
        }
    }

    private static bool HasNativeError(Exception exception, int errorCode)
    {
        var operationException = exception as PrincipalOperationException;
        if (operationException != null)
        {
            var win32Exception = operationException.InnerException as Win32Exception;
            if (win32Exception != null)
            {
                return win32Exception.NativeErrorCode == errorCode;
            }
        }

        return false;
    }

    private static string GeneratePassword()
    {
        // The Guid string is 36 characters long. With an n-character suffix, 220 − n random
        // characters are added, so the password is 256 characters long.
        string password = Guid.NewGuid().ToString() + StringResolver.GetString(-3871552);
        using (var random = new RNGCryptoServiceProvider())
        {
            // Each repeated item is the same character set, and one character is drawn from it per
            // position using a cryptographic random index.
            password += new string(Enumerable.Repeat(StringResolver.GetString(-3823084), 256 - password.Length)
                .Select(characters => characters[NextIndex(random, characters.Length)])
                .ToArray());
        }

        return password;
    }

    private static int NextIndex(RandomNumberGenerator random, int length)
    {
        if (length <= 0)
        {
            return 0;
        }

        var bytes = new byte[4];
        random.GetBytes(bytes);
        // The remainder maps four random bytes into 0..length−1. For example, 4000000000 % 62 = 2,
        // which picks index 2.
        return (int)(BitConverter.ToUInt32(bytes, 0) % (uint)length);
    }
}

using RalleZa.Service.Configuration.Discovery.Utils;
using RalleZa.Types.Reporting;
using RalleZa.Types.Reporting.Data;
using System;
using System.Runtime.InteropServices;

/// <summary>
///     An instance of <see cref="ReportModule{TData}"/> used to factor and persist collected user accounts.
/// </summary>
internal sealed class UserAccountsReporter : ReportModule<UserAccountsData>
{
    internal UserAccountsReporter() : base(ReportStatisticsModuleType.UserAccounts) { }

    /// <summary>
    /// Returns true on success, including when no users are found. Returns false after logging any
    /// error. Previously collected accounts are always cleared first.
    /// </summary>
    internal override Boolean ShouldResetAfterMessage(UserAccountsData data)
    {
        // Stays zero unless NetUserEnum allocates a buffer. The finally block releases it.
        var buffer = IntPtr.Zero;

        try
        {
            //
            // Clear any previously collected user accounts.
            //
            data.UserAccounts.Clear();

            UInt32 entriesRead = 0;
            UInt32 totalEntries = 0;

            // Level 2 makes the buffer an array of USER_INFO_2 records. MaxValue lets the API size
            // the buffer to hold every entry in one call.
            var result = NetHelper.NetUserEnum(null,   //lpServerName: If this parameter is NULL, the local computer is used.
                                           2U,                 //level: The information level of the data requested.
                                           0U,                 //filter: This parameter lets you filter the returned results by account type.
                                           ref buffer,         //bufptr: A pointer to the buffer that receives the data. The return data structure depends on the level specified by the level parameter.
                                           UInt32.MaxValue,    //prefmaxlen: The preferred maximum length of returned data, in bytes.
                                                               //            If the value specified this parameter is MAX_PREFERRED_LENGTH (0xFFFFFFFF) the buffer size is adjusted as needed.
                                           ref entriesRead,    //entriesread: A pointer to a value that receives the count of elements actually enumerated.
                                           ref totalEntries,   //totalentries: A pointer to a value that receives the total number of entries that could have been enumerated from the current resume position.
                                           IntPtr.Zero);       //resume_handle: If this parameter is NULL, no resume handle is stored.

            //
            // Throw an error based on result code.
            //
            if (result != 0U)
            {
                // A nonzero status becomes a Win32Exception, which the catch below logs and
                // reports as false.
                throw new System.ComponentModel.Win32Exception((Int32)result);
            }

            // No entries is a valid result: the report holds an empty account list.
            if (entriesRead <= 0)
            {
                return true;
            }
            
            //
            // Create an array of user information.
            //
            var userInfoArray = new NetHelper.USER_INFO_2[entriesRead];

            //
            // Get the pointer to the first entry in the allocated memory buffer.
            //
            var pBuffer = buffer;

            //
            // Iterate all discovered users.
            //
            for ( var i = 0; i < entriesRead; i++ )
            {
                //
                // Marshal unmanaged memory to managed user information structure.
                //
                var structure = Marshal.PtrToStructure(pBuffer, typeof(NetHelper.USER_INFO_2));

                if ( !( structure is NetHelper.USER_INFO_2 ) )
                {
                    continue;
                }

                // Records are contiguous, so the pointer advances by the marshalled struct size
                // for each entry.
                var userInfo = (NetHelper.USER_INFO_2)structure;

                //
                // Assign manage memory to current index of the user information array.
                //
                userInfoArray[i] = userInfo;

                //
                // Increment our buffer pointer by SizeOf the USER_INFO_2 object
                // to get the next entry in the unmanaged memory buffer.
                //
                pBuffer += Marshal.SizeOf(typeof(NetHelper.USER_INFO_2));

                //
                // Get the user (logon) name.
                //
                var userName = userInfoArray[i].usri2_name;

                //
                // Skip if required user name doesn't exist.
                //
                if ( String.IsNullOrWhiteSpace(userName) )
                {
                    // Accounts without a name are left out of the report.
                    continue;
                }

                //
                // Create user account data for current discovered user.
                //
                var userAccountData = new UserAccountData {
                                                              Name = userName
                                                          };

                //
                // Get the comment.
                //
                var comment = userInfoArray[i].usri2_comment;

                //
                // Add the comment if one exists.
                //
                if ( !String.IsNullOrWhiteSpace(comment) )
                {
                    // Optional text fields are set only when non-blank and otherwise stay unset.
                    userAccountData.Comment = new StringValue {
                                                                  Value = comment
                                                              };
                }

                //
                // Determine if user is disabled.
                //
                userAccountData.Disabled = Convert.ToBoolean(userInfoArray[i].usri2_flags & 2);

                //
                // Get the user full name.
                //
                var userFullName = userInfoArray[i].usri2_full_name;

                //
                // Add the user full name if one exists.
                //
                if ( !String.IsNullOrWhiteSpace(userFullName) )
                {
                    // Flag bits mapped below: 2 means disabled, 16 locked out, 64 password cannot
                    // change, 8388608 password expired, and 32 password not required.
                    userAccountData.FullName = new StringValue {
                                                                   Value = userFullName
                                                               };
                }

                //
                // Determine if user account is locked out.
                //
                userAccountData.LockedOut = Convert.ToBoolean(userInfoArray[i].usri2_flags & 16);

                //
                // Determine if user password is changeable.
                //
                userAccountData.PasswordChangeable = !Convert.ToBoolean(userInfoArray[i].usri2_flags & 64);

                //
                // Determine if user password has expired.
                //
                userAccountData.PasswordExpired = Convert.ToBoolean(userInfoArray[i].usri2_flags & 8388608);

                //
                // Determine if password is required.
                //
                userAccountData.PasswordRequired = !Convert.ToBoolean(userInfoArray[i].usri2_flags & 32);

                //
                // Get the user home directory.
                //
                var userHomeDirectory = userInfoArray[i].usri2_home_dir;

                //
                // Add the user home directory if one exists.
                //
                if ( !String.IsNullOrWhiteSpace(userHomeDirectory) )
                {
                    userAccountData.HomeDirectory = new StringValue {
                                                                        Value = userHomeDirectory
                                                                    };
                }

                //
                // Add constructed user account data instance to our user accounts data model.
                //
                data.UserAccounts.Add(userAccountData);
            }
        }
        catch ( Exception ex )
        {
            // Logged instead of rethrown so that one failed collection does not stop reporting.
            TraceError("An error occurred getting data for user accounts.", ex);

            return false;
        }
        finally
        {
            //
            // Always finally free unmanaged memory when processing is complete.
            //
            NetHelper.NetApiBufferFree(buffer);
        }

        return true;
    }
}

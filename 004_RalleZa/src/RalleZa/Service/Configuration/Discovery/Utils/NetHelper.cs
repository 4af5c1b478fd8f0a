using System;
using System.Runtime.InteropServices;

namespace RalleZa.Service.Configuration.Discovery.Utils
{
    /// <summary>The Windows network management calls (netapi32) that list the local user accounts.</summary>
    public static class NetHelper
    {
        [DllImport("netapi32.dll", CharSet = CharSet.Unicode)]
        public static extern uint NetUserEnum(string servername, uint level, uint filter, ref IntPtr bufptr, uint prefmaxlen, ref uint entriesread, ref uint totalentries, IntPtr resumeHandle);

        [DllImport("netapi32.dll")]
        public static extern uint NetApiBufferFree(IntPtr buffer);

        /// <summary>A user account at information level 2, field for field as the API lays it out.</summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct USER_INFO_2
        {
            public string usri2_name;
            public string usri2_password;
            public uint usri2_password_age;
            public uint usri2_priv;
            public string usri2_home_dir;
            public string usri2_comment;
            public uint usri2_flags;
            public string usri2_script_path;
            public uint usri2_auth_flags;
            public string usri2_full_name;
            public string usri2_usr_comment;
            public string usri2_parms;
            public string usri2_workstations;
            public uint usri2_last_logon;
            public uint usri2_last_logoff;
            public uint usri2_acct_expires;
            public uint usri2_max_storage;
            public uint usri2_units_per_week;
            public IntPtr usri2_logon_hours;
            public uint usri2_bad_pw_count;
            public uint usri2_num_logons;
            public string usri2_logon_server;
            public uint usri2_country_code;
            public uint usri2_code_page;
        }
    }
}

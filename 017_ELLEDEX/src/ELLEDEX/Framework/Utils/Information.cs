/*
 * Reports the calling assembly's name and version, and reads process, user and machine details
 * from System.Environment. GetGeneralInformations joins these details as "Key=value" lines
 * separated by CRLF. The nested Environment class exposes single values that fall back to an empty
 * string when reading throws.
 */
using System;
using System.Reflection;
using Microsoft.Win32;

namespace ELLEDEX.Framework.Utils
{
    public class Information
    {
        /// <summary>
        /// GetCallingAssembly resolves to the assembly whose code called this getter, not this
        /// library, so the result depends on the call site. JIT inlining of the caller can change
        /// which assembly that is.
        /// </summary>
        public static String Name
        {
            get
            {
                return Assembly.GetCallingAssembly().GetName().Name;
            }
        }

        public static Version Version
        {
            get
            {
                return Assembly.GetCallingAssembly().GetName().Version;
            }
        }

        /// <summary>
        /// The first line has no leading CRLF. If any read throws, the lines gathered so far are
        /// kept and an error line with the full exception text is appended, so the result is
        /// partial rather than empty. The text includes the user name, the domain and the full
        /// command line.
        /// </summary>
        public static String GetGeneralInformations()
        {
            String buffer = string.Empty;

            try
            {
                buffer += "MachineName=" + System.Environment.MachineName;
                buffer += "\r\nUserDomainName=" + System.Environment.UserDomainName;
                buffer += "\r\nUserName=" + System.Environment.UserName;
                buffer += "\r\nOSVersion=" + System.Environment.OSVersion.ToString();
                buffer += "\r\nProcessorCount=" + System.Environment.ProcessorCount.ToString();
                buffer += "\r\nCommandLine=" + System.Environment.CommandLine;
                buffer += "\r\nCurrentDirectory=" + System.Environment.CurrentDirectory;
                buffer += "\r\nSystemDirectory=" + System.Environment.SystemDirectory;
                buffer += "\r\nVersion=" + System.Environment.Version;
            }
            catch (Exception x)
            {
                buffer += "\r\nerror on trying to get information:" + x.ToString();
            }

            return buffer;
        }

        /// <summary>
        /// Inside this class the name Environment means this nested type, which is why every member
        /// spells out System.Environment.
        /// </summary>
        public class Environment
        {
            public Environment()
            {
            }

            public static String ComputerName
            {
                get
                {
                    try
                    {
                        return System.Environment.MachineName;
                    }
                    catch
                    {
                        return string.Empty;
                    }
                }
            }

            public static String DomainName
            {
                get
                {
                    try
                    {
                        return System.Environment.UserDomainName;
                    }
                    catch
                    {
                        return string.Empty;
                    }
                }
            }

            public static String Username
            {
                get
                {
                    try
                    {
                        return System.Environment.UserName;
                    }
                    catch
                    {
                        return string.Empty;
                    }
                }
            }

            public static String OSPlatform
            {
                get
                {
                    try
                    {
                        // Returned as the PlatformID enum name, for example "Win32NT".
                        PlatformID p = System.Environment.OSVersion.Platform;
                        return p.ToString();
                    }
                    catch
                    {
                        return string.Empty;
                    }
                }
            }

            public static String OSVersion
            {
                get
                {
                    try
                    {
                        // Version.ToString gives the dotted numeric form, with as many parts as
                        // the version defines.
                        return System.Environment.OSVersion.Version.ToString();
                    }
                    catch
                    {
                        return string.Empty;
                    }
                }
            }
        }
    }
}

/*
 * Builds a hardware fingerprint from WMI. QueryWmi runs "SELECT * FROM" plus a class name and
 * optional WHERE clause, flattens every returned object into name/value items followed by one
 * separator item, and caches each successful list under its query text. The Get*Items methods are
 * fixed queries on top of it, and FindPropertyValue picks the first item with a matching name.
 * UniqueHardwareID joins values from the system-adapter, base-board and physical-adapter queries,
 * replaces '-', '.', ':' and '\' with RemovedText, uppercases the text and returns its MD5 as
 * uppercase hex. ClearCache is the only way to force fresh WMI queries.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using System.Management;
using System.Security.Cryptography;

namespace ELLEDEX.Framework.Utils
{
    public class HardwareID
    {
        #region internals

        //Cache for this class
        //Several objects are cached to avoid multiple initializations
        private static Hashtable ComputerInfoCache = new Hashtable();

        private static readonly string RemovedText = string.Empty;

        /// <summary>
        /// One WMI property as text. The parameterless constructor makes a separator that marks the
        /// end of one object's properties: its Name and Value stay empty and ToString gives an
        /// empty string. Other items give "NAME=value" with the name uppercased.
        /// </summary>
        public class PropertyDataItem
        {
            public PropertyDataItem()
            {
                onlyseparator = true;
            }

            public PropertyDataItem(PropertyData data)
            {
                name = data.Name;
                if (data.Value != null)
                {
                    // Array elements are joined with ';' and null elements are skipped, so {"a",
                    // null, "b"} becomes "a;b". The check on Length means no ';' comes before the
                    // first kept element.
                    if (data.IsArray)
                    {
                        foreach (Object o in (IList)data.Value)
                        {
                            if (o != null)
                            {
                                if (value.Length > 0)
                                    value = value + ";";
                                value += o.ToString();
                            }
                        }
                    }
                    else
                    {
                        value = data.Value.ToString();
                    }
                }
            }

            public PropertyDataItem(string name, string value)
            {
                this.name = name;
                this.value = value;
            }

            private bool onlyseparator = false;

            private string name = string.Empty;
            private string value = string.Empty;
            public string Name
            {
                get { return name; }
            }

            public string Value
            {
                get { return value; }
            }

            public override string ToString()
            {
                if (onlyseparator)
                {
                    return string.Empty;
                }
                return name.ToUpper() + "=" + value;
            }
        }

        internal static void ClearCache()
        {
            ComputerInfoCache.Clear();
        }

        internal static List<PropertyDataItem> GetSystemItems()
        {
            // Matches adapters with a network address and a connector value whose PhysicalAdapter
            // is 0. GetNetworkItems uses the same filter with PhysicalAdapter != 0, so the two
            // split such adapters between them.
            return QueryWmi("Win32_NetworkAdapter WHERE NetworkAddresses IS NOT NULL AND ConnectorPresent IS NOT NULL and PhysicalAdapter = 0");
        }

        internal static List<PropertyDataItem> GetBiosItems()
        {
            return QueryWmi("Win32_BIOS");
        }

        internal static List<PropertyDataItem> GetDiskItems()
        {
            // Leaves out drives whose media type contains "removable" or whose interface type
            // starts with "USB", using WQL LIKE patterns.
            return QueryWmi("Win32_DiskDrive WHERE (NOT MediaType LIKE \"%removable%\") AND (NOT InterfaceType LIKE \"USB%\")");
        }

        internal static List<PropertyDataItem> GetCpuItems()
        {
            return QueryWmi("Win32_Processor");
        }

        internal static List<PropertyDataItem> GetBaseboardItems()
        {
            return QueryWmi("Win32_BaseBoard");
        }

        internal static List<PropertyDataItem> GetNetworkItems()
        {
            return QueryWmi("Win32_NetworkAdapter WHERE NetworkAddresses IS NOT NULL AND ConnectorPresent IS NOT NULL and PhysicalAdapter != 0");
        }

        /// <summary>
        /// The argument is appended to "SELECT * FROM", so it may carry a WHERE clause. A cache hit
        /// returns without touching WMI. If the query or the enumeration throws, the items gathered
        /// so far plus an "Error" item holding the message are returned and nothing is cached, so
        /// the next call queries WMI again.
        /// </summary>
        internal static List<PropertyDataItem> QueryWmi(string WMI_Class)
        {
            if (ComputerInfoCache.Contains(WMI_Class))
            {
                return (List<PropertyDataItem>)ComputerInfoCache[WMI_Class];
            }

            List<PropertyDataItem> list = new List<PropertyDataItem>();

            ManagementObjectSearcher m = null;
            try
            {
                m = new ManagementObjectSearcher("SELECT * FROM " + WMI_Class);
                foreach (ManagementObject o in m.Get())
                {
                    foreach (PropertyData d in o.Properties)
                    {
                        list.Add(new PropertyDataItem(d));
                    }

                    // The separator keeps objects apart in the flat list. Its name is empty, so
                    // only a search for an empty name can match it.
                    list.Add(new PropertyDataItem());
                    // Each ManagementObject is disposed once its properties have been copied into
                    // strings.
                    o.Dispose();
                }

                // Stored only after the whole enumeration has finished, so a failed query never
                // reaches the cache.
                ComputerInfoCache[WMI_Class] = list;
            }
            catch (Exception x)
            {
                list.Add(new PropertyDataItem("Error", x.Message));
            }
            finally
            {
                if (m != null)
                {
                    try
                    {
                        m.Dispose();
                    }
                    catch { }
                }
            }

            return list;
        }

        /// <summary>
        /// Matches names without regard to case by uppercasing both sides, and returns the first
        /// match in list order. When several objects are returned, only the first one's value
        /// counts. A null list or no match yields an empty string.
        /// </summary>
        internal static string FindPropertyValue(List<PropertyDataItem> list, string name)
        {
            if (list == null)
            {
                return string.Empty;
            }
            foreach (PropertyDataItem item in list)
            {
                if (item.Name.ToUpper() == name.ToUpper())
                {
                    return item.Value;
                }
            }
            return string.Empty;
        }

        #endregion

        #region functions

        /// <summary>
        /// Recomputed on every read, but after the first read the WMI lists come from the cache. A
        /// missing property adds an empty string. The text is uppercased before hashing, so case
        /// differences in WMI values do not change the ID, and the final ToUpper turns the 32
        /// lowercase hex digits into uppercase.
        /// </summary>
        public static String UniqueHardwareID
        {
            get
            {
                return ComputeMd5Hash((string.Empty + GetPrimaryId() + GetBoardId() + GetNetworkId())
                    .Replace("-", RemovedText).Replace(".", RemovedText).Replace(":", RemovedText).Replace("\\", RemovedText).ToUpper()).ToUpper();
            }
        }

        /// <summary>
        /// Takes values from the first adapter returned by GetSystemItems, in the order MACAddress,
        /// ProductName, ServiceName.
        /// </summary>
        internal static string GetPrimaryId()
        {
            List<PropertyDataItem> items = GetSystemItems();
            return string.Empty + FindPropertyValue(items, "MACAddress") +
                FindPropertyValue(items, "ProductName") +
                FindPropertyValue(items, "ServiceName");
        }

        /// <summary>
        /// Takes MACAddress and ServiceName from the base-board items. Either one, if not present,
        /// contributes an empty string.
        /// </summary>
        internal static string GetBoardId()
        {
            List<PropertyDataItem> items = GetBaseboardItems();
            return string.Empty + FindPropertyValue(items, "MACAddress") +
                FindPropertyValue(items, "ServiceName");
        }

        /// <summary>
        /// Uses the Name of the first physical adapter.
        /// </summary>
        internal static string GetNetworkId()
        {
            List<PropertyDataItem> items = GetNetworkItems();
            return string.Empty + FindPropertyValue(items, "Name");
        }

        /// <summary>
        /// Hashes the UTF-8 bytes of the text into 16 bytes and writes each byte as two lowercase
        /// hex digits, giving 32 characters. Exceptions propagate, and the provider is disposed in
        /// the finally block either way.
        /// </summary>
        internal static string ComputeMd5Hash(string data)
        {
            MD5CryptoServiceProvider md5 = null;
            try
            {
                md5 = new MD5CryptoServiceProvider();
                Byte[] result = Encoding.UTF8.GetBytes(data);
                result = md5.ComputeHash(result);

                StringBuilder sb = new StringBuilder();

                foreach (Byte b in result)
                {
                    sb.Append(b.ToString("x2").ToLower());
                }

                return sb.ToString();
            }
            catch (Exception x)
            {
                throw x;
            }
            finally
            {
                try
                {
                    if (md5 != null)
                        md5.Dispose();
                }
                catch { }
            }
        }

        #endregion
    }
}

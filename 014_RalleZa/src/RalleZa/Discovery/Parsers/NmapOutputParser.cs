/*
 * Reads an Nmap XML report and turns each host element into a Device with its addresses, OS guess,
 * port services, uptime, SMB and NetBIOS details and traceroute hops. Read streams the file with
 * XmlReader, walks each host subtree node by node and switches on the element name. The ports and
 * trace sections get their own subtree readers, and hostscript is loaded into an XmlDocument so
 * XPath can pick out script results. After each host a fallback host name is set, only hosts that
 * are up with an IPv4 address are kept, and a DeviceClassifier assigns the device type. Any
 * failure comes out as one wrapped exception, so callers never get a partial list.
 */
using RalleZa.Discovery.Extensions;
using RalleZa.Discovery.Services;
using RalleZa.Discovery.Types;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;

namespace RalleZa.Discovery.Parsers
{
    /// <summary>
    /// Parser used to parse results of Nmap scan. Use this class if you need to enhance automatic DeviceType Classification.
    /// </summary>
    public class NmapOutputParser
    {
        /// <summary>
        /// Retrieves discovered device entries from output file.
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public virtual List<Device> Read(string fileName)
        {
            // A host is added here only if it passes the up-and-IPv4 check after its whole subtree
            // has been read.
            List<Device> devices = new List<Device>();

            try
            {
                using (TextReader rdr = File.OpenText(fileName))
                {
                    // Whitespace and comments are skipped, so Read stops only on meaningful nodes,
                    // and a DTD in the file is ignored instead of processed or rejected.
                    XmlReaderSettings settings = new XmlReaderSettings()
                    {
                        IgnoreWhitespace = true,
                        IgnoreComments = true,
                        DtdProcessing = DtdProcessing.Ignore
                    };

                    XmlReader xr = XmlReader.Create(rdr, settings);
                    // Moves to each element named exactly host in document order; the subtree
                    // reader below stays inside that element, so the inner loop can't run into the
                    // next host.
                    while (xr.ReadToFollowing("host"))
                    {
                        XmlReader host = xr.ReadSubtree();

                        Device currentDevice = new Device();

                        // Collected per host and attached to the Device only once the host subtree
                        // is exhausted.
                        List<DeviceIPService> deviceIpServices = new List<DeviceIPService>();
                        List<DeviceTraceRoute> deviceTraceRoutes = new List<DeviceTraceRoute>();
                        // These flags make only the first osmatch and first osclass of a host
                        // count; later ones never overwrite the values taken from the first.
                        bool osClassProcessed = false;
                        bool osMatchProcessed = false;

                        // Visits every node of the host subtree, end tags included; end tags have
                        // no attributes, so the HasAttributes and NodeType checks below keep a
                        // closing tag from being handled as a new entry.
                        while (host.Read())
                        {
                            #region Extract Device Info

                            // After a case moves to an attribute, Name is that attribute's name;
                            // the next Read leaves the attribute and goes on to the following
                            // node.
                            switch (host.Name)
                            {
                                case "status":
                                    // Check for the host state
                                    if (host.HasAttributes)
                                    {
                                        // The state text is compared literally with "up" after the
                                        // loop, and that decides whether the device is kept.
                                        currentDevice.Status = host.GetAttribute("state");
                                    }
                                    break;
                                case "hostname":
                                    // Check for the DNS name
                                    if (host.HasAttributes)
                                    {
                                        // A later hostname element overwrites an earlier one, and
                                        // an nbstat server name from hostscript overwrites both.
                                        currentDevice.HostName = host.GetAttribute("name");
                                    }
                                    break;
                                case "address":
                                    // Check for the IP Address and MAC Address
                                    if (host.HasAttributes)
                                    {
                                        // GetAttribute gives null for a missing attribute, so an
                                        // address element without addrtype or addr makes Trim
                                        // throw and the outer catch fails the whole read.
                                        var addressType = host.GetAttribute("addrtype").Trim();
                                        var address = host.GetAttribute("addr").Trim();

                                        // Only ipv4 sets IpAddress; other address types are
                                        // dropped here, so a host with no IPv4 address is never
                                        // added to the result.
                                        if (addressType == "ipv4")
                                        {
                                            currentDevice.IpAddress = address;
                                        }
                                        else if (addressType == "mac")
                                        {
                                            // Upper-casing matches the nbstat MAC, which is
                                            // upper-cased too, and it is also the text the
                                            // fallback host name uses.
                                            currentDevice.MacAddress = address.ToUpper();
                                            // MoveToAttribute returns false when there is no
                                            // vendor attribute, which leaves NicVendor as it was.
                                            if (host.MoveToAttribute("vendor"))
                                            {
                                                currentDevice.NicVendor = host.GetAttribute("vendor");
                                            }
                                        }
                                    }
                                    break;
                                case "osmatch":
                                    // Check for the host OS
                                    if (!osMatchProcessed && host.HasAttributes)
                                    {
                                        osMatchProcessed = true;
                                        // All attributes are walked by index, but only name is
                                        // kept, so it becomes the OS name unless SMB discovery
                                        // replaces it later.
                                        for (int i = 0; i < host.AttributeCount; i++)
                                        {
                                            host.MoveToAttribute(i);
                                            if (host.Name == "name")
                                            {
                                                currentDevice.OsName = host.Value;
                                            }
                                        }
                                    }
                                    break;
                                case "osclass":
                                    // Check for the host OS details
                                    if (!osClassProcessed && host.HasAttributes)
                                    {
                                        osClassProcessed = true;

                                        host.MoveToFirstAttribute();

                                        for (int i = 0; i < host.AttributeCount; i++)
                                        {
                                            host.MoveToAttribute(i);

                                            switch (host.Name)
                                            {
                                                case "type":
                                                    currentDevice.OsType = host.Value;
                                                    break;
                                                case "vendor":
                                                    currentDevice.OsVendor = host.Value;
                                                    break;
                                                case "osfamily":
                                                    currentDevice.OsFamily = host.Value;
                                                    break;
                                                case "osgen":
                                                    currentDevice.OsGen = host.Value;
                                                    break;
                                                // Nmap's 100 is lowered to 99, so a value of 100 is
                                                // only set in the hostscript branch when a Windows
                                                // generation was found in the SMB report. Example:
                                                // 100 becomes 99 and 95 stays 95. Non-numeric text
                                                // makes Convert throw and fails the whole read.
                                                case "accuracy":
                                                    int accuracy = Convert.ToInt32(host.Value);
                                                    currentDevice.OsAccuracy = accuracy == 100 ? 99 : accuracy;
                                                    break;
                                            }


                                        }
                                    }
                                    break;
                                case "ports":
                                    // An empty ports element, or the closing ports tag, has no
                                    // content to read, so no subtree is opened for it.
                                    if (!host.IsEmptyElement && host.NodeType == XmlNodeType.Element)
                                    {
                                        // Check for the known IP Services
                                        XmlReader ports = host.ReadSubtree();

                                        // ReadToFollowing only stops on start tags named port, one
                                        // per service entry in this section.
                                        while (ports.ReadToFollowing("port"))
                                        {
                                            if (ports.NodeType == XmlNodeType.Element)
                                            {
                                                // This subtree starts on the port element itself, so
                                                // its first Read returns port and the later ones
                                                // return its children.
                                                XmlReader portEntry = ports.ReadSubtree();
                                                DeviceIPService deviceIpService = new DeviceIPService();

                                                // The loop ends at the first node that isn't an
                                                // element start, such as text or an end tag, so only
                                                // the run of nested elements before that node (port,
                                                // state, service and so on) is read.
                                                while (portEntry.Read() && (portEntry.NodeType == XmlNodeType.Element))
                                                {
                                                    switch (portEntry.Name)
                                                    {
                                                        case "port":
                                                            // Errors while reading the port attributes are
                                                            // swallowed, and Protocol or Port keep whatever they
                                                            // held.
                                                            try
                                                            {
                                                                if (portEntry.HasAttributes)
                                                                {
                                                                    for (int j = 0; j < portEntry.AttributeCount; j++)
                                                                    {
                                                                        portEntry.MoveToAttribute(j);

                                                                        switch (portEntry.Name)
                                                                        {
                                                                            case "protocol":
                                                                                deviceIpService.Protocol = !string.IsNullOrWhiteSpace(portEntry.Value) ? portEntry.Value : string.Empty;
                                                                                break;
                                                                            case "portid":
                                                                                int port;

                                                                                // A missing or non-numeric portid is stored as port
                                                                                // 0.
                                                                                if (!int.TryParse(portEntry.Value, out port))
                                                                                {
                                                                                    port = 0;
                                                                                }

                                                                                deviceIpService.Port = port;
                                                                                break;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                            catch { }
                                                            break;
                                                        // The state attribute holds the port state text;
                                                        // blank text is stored as "".
                                                        case "state":
                                                            // Check the service state 
                                                            if (portEntry.HasAttributes)
                                                            {
                                                                for (int j = 0; j < portEntry.AttributeCount; j++)
                                                                {
                                                                    portEntry.MoveToAttribute(j);
                                                                    if (portEntry.Name == "state")
                                                                    {
                                                                        deviceIpService.State = string.IsNullOrWhiteSpace(portEntry.Value) ? "" : portEntry.Value;
                                                                    }
                                                                }
                                                            }
                                                            break;
                                                        // Every known service attribute is copied over;
                                                        // blank values become "" and unknown attribute names
                                                        // are ignored.
                                                        case "service":
                                                            if (portEntry.HasAttributes)
                                                            {
                                                                for (int j = 0; j < portEntry.AttributeCount; j++)
                                                                {
                                                                    portEntry.MoveToAttribute(j);

                                                                    switch (portEntry.Name)
                                                                    {
                                                                        case "name":
                                                                            deviceIpService.Name = string.IsNullOrWhiteSpace(portEntry.Value) ? "" : portEntry.Value;
                                                                            break;
                                                                        case "conf":
                                                                            // The confidence is read with int.Parse, so
                                                                            // non-numeric text throws and the outer catch fails
                                                                            // the whole read; blank text gives 0.
                                                                            deviceIpService.Accuracy = string.IsNullOrWhiteSpace(portEntry.Value) ? 0 : int.Parse(portEntry.Value);
                                                                            break;
                                                                        case "ostype":
                                                                            deviceIpService.OsType = string.IsNullOrWhiteSpace(portEntry.Value) ? "" : portEntry.Value;
                                                                            break;
                                                                        case "version":
                                                                            deviceIpService.Version = string.IsNullOrWhiteSpace(portEntry.Value) ? "" : portEntry.Value;
                                                                            break;
                                                                        case "product":
                                                                            deviceIpService.Detail = string.IsNullOrWhiteSpace(portEntry.Value) ? "" : portEntry.Value;
                                                                            break;
                                                                        case "method":
                                                                            deviceIpService.DetectionMethod = string.IsNullOrWhiteSpace(portEntry.Value) ? "" : portEntry.Value;
                                                                            break;
                                                                        case "extrainfo":
                                                                            deviceIpService.ExtraInfo = string.IsNullOrWhiteSpace(portEntry.Value) ? "" : portEntry.Value;
                                                                            break;
                                                                        case "tunnel":
                                                                            deviceIpService.Tunnel = string.IsNullOrWhiteSpace(portEntry.Value) ? "" : portEntry.Value;
                                                                            break;
                                                                        case "proto":
                                                                            deviceIpService.Proto = string.IsNullOrWhiteSpace(portEntry.Value) ? "" : portEntry.Value;
                                                                            break;
                                                                        case "rpcnum":
                                                                            deviceIpService.RPCNnum = string.IsNullOrWhiteSpace(portEntry.Value) ? "" : portEntry.Value;
                                                                            break;
                                                                        case "lowver":
                                                                            deviceIpService.Lowver = string.IsNullOrWhiteSpace(portEntry.Value) ? "" : portEntry.Value;
                                                                            break;
                                                                        case "highver":
                                                                            deviceIpService.Highver = string.IsNullOrWhiteSpace(portEntry.Value) ? "" : portEntry.Value;
                                                                            break;
                                                                        case "hostname":
                                                                            deviceIpService.HostName = string.IsNullOrWhiteSpace(portEntry.Value) ? "" : portEntry.Value;
                                                                            break;
                                                                        case "devicetype":
                                                                            deviceIpService.DeviceType = string.IsNullOrWhiteSpace(portEntry.Value) ? "" : portEntry.Value;
                                                                            break;
                                                                        case "servicefp":
                                                                            deviceIpService.ServiceFp = string.IsNullOrWhiteSpace(portEntry.Value) ? "" : portEntry.Value;
                                                                            break;
                                                                    }
                                                                }
                                                            }
                                                            break;

                                                    }
                                                }

                                                // The service is added even if no state or service
                                                // element was seen, so an entry may carry only
                                                // Protocol and Port.
                                                deviceIpServices.Add(deviceIpService);
                                            }
                                        }
                                    }
                                    break;
                                // The uptime element gives seconds since boot and the boot time as
                                // Nmap date text.
                                case "uptime":
                                    // Check the host uptime
                                    if (host.HasAttributes)
                                    {
                                        for (int i = 0; i < host.AttributeCount; i++)
                                        {
                                            host.MoveToAttribute(i);
                                            switch (host.Name)
                                            {
                                                case "seconds":
                                                    int uptime;

                                                    // Non-numeric seconds are stored as 0.
                                                    if (!int.TryParse(host.Value, out uptime))
                                                    {
                                                        uptime = 0;
                                                    }

                                                    currentDevice.Uptime = uptime;
                                                    break;
                                                case "lastboot":
                                                    try
                                                    {
                                                        string lastReboot = host.Value;
                                                        if (!string.IsNullOrWhiteSpace(lastReboot))
                                                        {
                                                            // The date helper returns null for text it can't
                                                            // parse instead of throwing; a blank lastboot leaves
                                                            // LastReboot untouched.
                                                            DateTime? lastRebootDt = lastReboot.CreateDateTimeFromNmapDateTimeFormat();

                                                            currentDevice.LastReboot = lastRebootDt;
                                                        }
                                                    }
                                                    catch
                                                    {
                                                        currentDevice.LastReboot = null;
                                                    }
                                                    break;
                                            }
                                        }
                                    }
                                    break;
                                case "hostscript":
                                    // Same guard as for ports: an empty element or the closing tag
                                    // opens no subtree.
                                    if (!host.IsEmptyElement && host.NodeType == XmlNodeType.Element)
                                    {
                                        // Check for host script results                                                
                                        XmlReader hostScriptResults = host.ReadSubtree();

                                        // Load all the nodes from the hostscript
                                        XmlDocument xmlDoc = new XmlDocument();
                                        // The loaded document's root is the hostscript element,
                                        // which is why the XPath queries below start at
                                        // /hostscript.
                                        xmlDoc.Load(hostScriptResults);

                                        #region hostscript(smb-os-discovery)       

                                        // The XmlNodeList indexer returns null when nothing
                                        // matched, so a host without this script leaves every SMB
                                        // field untouched through the ?. chains.
                                        var osDiscoveryNode = xmlDoc.SelectNodes("/hostscript/script[@id='smb-os-discovery']")[0];

                                        // process smb-os-discovery
                                        var osName = osDiscoveryNode?.SelectSingleNode("elem[@key='os']")?.InnerText;                                        
                                        if (!string.IsNullOrWhiteSpace(osName))
                                        {
                                            // The SMB-reported OS name replaces the name from
                                            // osmatch.
                                            currentDevice.OsName = ScrubHostScriptValue(osName);

                                            // OsFamily comes from the osclass element read earlier
                                            // in the same host; if none was read, the generation
                                            // is not refined.
                                            if (currentDevice.OsFamily != null && currentDevice.OsFamily.Equals("Windows"))
                                            {
                                                // Figure out the OS Generation based on the OS names
                                                var windowsOsGen = GetWindowsOsGen(osName);
                                                if (!string.IsNullOrWhiteSpace(windowsOsGen))
                                                {
                                                    currentDevice.OsGen = ScrubHostScriptValue(windowsOsGen);
                                                    // Marks the generation as confirmed by the SMB
                                                    // report, above the 99 that osclass accuracy can
                                                    // reach.
                                                    currentDevice.OsAccuracy = 100;
                                                }
                                            }

                                        }

                                        // The domain DNS name, FQDN and workgroup are each set
                                        // only when the script reports a non-blank value, and are
                                        // scrubbed first.
                                        var domainDns = osDiscoveryNode?.SelectSingleNode("elem[@key='domain_dns']")?.InnerText;
                                        if (!string.IsNullOrWhiteSpace(domainDns))
                                        {
                                            currentDevice.DomainName = ScrubHostScriptValue(domainDns);
                                        }

                                        var dnsFqdn = osDiscoveryNode?.SelectSingleNode("elem[@key='fqdn']")?.InnerText;
                                        if (!string.IsNullOrWhiteSpace(dnsFqdn))
                                        {
                                            currentDevice.DomainFqdn = ScrubHostScriptValue(dnsFqdn);
                                        }

                                        var workgroup = osDiscoveryNode?.SelectSingleNode("elem[@key='workgroup']")?.InnerText;
                                        if (!string.IsNullOrWhiteSpace(workgroup))
                                        {
                                            currentDevice.DomainWorkgroup = ScrubHostScriptValue(workgroup);
                                        }
                                        #endregion

                                        #region hostscript(nbstat)

                                        // A NetBIOS server name overrides any host name taken from
                                        // the hostname elements.
                                        var serverName = xmlDoc.SelectNodes("/hostscript/script[@id='nbstat']/elem[@key='server_name']")[0]?.InnerText;
                                        if (!string.IsNullOrWhiteSpace(serverName))
                                        {
                                            currentDevice.HostName = ScrubHostScriptValue(serverName);
                                        }

                                        var macAddress = xmlDoc.SelectNodes("/hostscript/script[@id='nbstat']/table[@key='mac']/elem[@key='address']")[0]?.InnerText;                                        
                                        if (!string.IsNullOrWhiteSpace(macAddress))
                                        {
                                            // Example: "<unknown>" becomes "<UNKNOWN>" and then
                                            // "UNKNOWN" after scrubbing, so the check below
                                            // doesn't store it.
                                            var macVal = ScrubHostScriptValue(macAddress.ToUpper());

                                            // Only fills a gap: a MAC from the Nmap address
                                            // element always wins over the NetBIOS one.
                                            if (string.IsNullOrEmpty(currentDevice.MacAddress) && macVal.ToUpper() != "UNKNOWN")
                                            {
                                                currentDevice.MacAddress = macVal;
                                            }

                                            // The manufacturer is only looked at when nbstat
                                            // reported a MAC, and it fills NicVendor only when
                                            // that is still empty.
                                            var manufacturer = xmlDoc.SelectNodes("/hostscript/script[@id='nbstat']/table[@key='mac']/elem[@key='manuf']")[0]?.InnerText;
                                            if (!string.IsNullOrWhiteSpace(manufacturer))
                                            {
                                                var manufVal = ScrubHostScriptValue(manufacturer);
                                                if (string.IsNullOrEmpty(currentDevice.NicVendor) && manufVal.ToUpper() != "UNKNOWN")
                                                {
                                                    currentDevice.NicVendor = manufVal;
                                                }
                                            }
                                        }
                                        #endregion

                                    }
                                    break;
                                case "trace":
                                    if (!host.IsEmptyElement && host.NodeType == XmlNodeType.Element)
                                    {
                                        // Check for the host trace route
                                        var tracePort = default(string);
                                        var traceProtocol = default(string);

                                        if (host.HasAttributes)
                                        {
                                            tracePort = host.GetAttribute("port");
                                            traceProtocol = host.GetAttribute("proto");
                                        }

                                        XmlReader hops = host.ReadSubtree();
                                        // The first Read returns the trace element itself, which
                                        // the name check skips; the loop ends at the first
                                        // non-element node, such as the closing trace tag.
                                        while (hops.Read() && (hops.NodeType == XmlNodeType.Element))
                                        {
                                            // Only hop elements with attributes become records;
                                            // each attribute left out leaves its field null, and
                                            // blank ones are stored as "".
                                            if (hops.HasAttributes && hops.Name == "hop")
                                            {
                                                DeviceTraceRoute deviceTraceRoute = new DeviceTraceRoute();

                                                deviceTraceRoute.TracePort = tracePort;
                                                deviceTraceRoute.TraceProtocol = traceProtocol;

                                                for (int j = 0; j < hops.AttributeCount; j++)
                                                {
                                                    hops.MoveToAttribute(j);

                                                    switch (hops.Name)
                                                    {
                                                        case "ttl":
                                                            deviceTraceRoute.HopTtl = !string.IsNullOrWhiteSpace(hops.Value) ? hops.Value : "";
                                                            break;
                                                        case "rtt":
                                                            deviceTraceRoute.HopRtt = !string.IsNullOrWhiteSpace(hops.Value) ? hops.Value : "";
                                                            break;
                                                        case "ipaddr":
                                                            deviceTraceRoute.HopIpAddress = !string.IsNullOrWhiteSpace(hops.Value) ? hops.Value : "";
                                                            break;
                                                        case "host":
                                                            deviceTraceRoute.HopHost = !string.IsNullOrWhiteSpace(hops.Value) ? hops.Value : "";
                                                            break;
                                                    }
                                                }

                                                deviceTraceRoutes.Add(deviceTraceRoute);
                                            }
                                        }
                                    }
                                    break;
                            }
                            #endregion
                        }

                        // If no name was found, the host is called "UNKNOWN-" plus its MAC, or
                        // plus a 32-digit hex GUID when the MAC is missing too. Example: MAC
                        // 00:11:22:33:44:55 gives "UNKNOWN-00:11:22:33:44:55".
                        currentDevice.HostName = string.IsNullOrWhiteSpace(currentDevice.HostName) ? "UNKNOWN-" + (string.IsNullOrWhiteSpace(currentDevice.MacAddress) ? Guid.NewGuid().ToString("N") : currentDevice.MacAddress) : currentDevice.HostName;
                        // Services and the fallback name are attached before the filter below,
                        // whether or not the host is kept.
                        currentDevice.DeviceIpServices = deviceIpServices.ToArray();

                        if (currentDevice.Status == "up" && !String.IsNullOrWhiteSpace(currentDevice.IpAddress))
                        {
                            // Each hop record gets the host's own address, which it didn't have
                            // while the trace was read.
                            deviceTraceRoutes.ForEach(a =>
                            {
                                a.DeviceIpAddress = currentDevice.IpAddress;
                            });

                            currentDevice.DeviceTraceRoutes = deviceTraceRoutes.ToArray();
                            devices.Add(currentDevice);
                        }

                        // The classifier reads the fields gathered above, so this line has to stay
                        // after them. It changes the same Device object that may already be in the
                        // list, so kept devices still get their type.
                        currentDevice.DeviceType = new DeviceClassifier(currentDevice.GetDeviceInfo()).Classify();
                    }
                    return devices;
                }
            }
            catch (Exception ex)
            {
                // Any error, from opening the file through XML and number parsing, is wrapped with
                // the original as inner exception, and the devices parsed so far are dropped.
                throw new Exception("Failed to parse Nmap output.", ex);
            }
        }

        /// <summary>
        /// Retieves Windows Generation based on the OS Description
        /// </summary>
        /// <param name="osDescription">OS Description</param>
        /// <returns></returns>
        private static string GetWindowsOsGen(string osDescription)
        {
            // The first candidate, in array order, that occurs anywhere in the description wins;
            // with no match the result is null.
            var result = new[] { "5.0", "5.1", "XP", "Vista", "7", "8", "8.1", "10", "2003", "2008", "2012", "2016", "2019" }.FirstOrDefault(osDescription.Contains);
                        
            // Null becomes empty, so the Replace calls are safe and the caller's blank check skips
            // the generation.
            result = string.IsNullOrWhiteSpace(result) ? string.Empty : result;

            // NT Kernel version 5.0 corresponds to Windows 2000
            result = result.Replace("5.0", "2000");
            
            // NT Kernel version 5.1 corresponds to Windows XP
            result = result.Replace("5.1", "XP");

            // Example: "Windows 5.1" matches "5.1", which is returned as "XP"; "Windows Vista"
            // returns "Vista" unchanged.
            return result;
        }

        private static string ScrubHostScriptValue(string value)
        {
            // Removes angle brackets, both entity-encoded and literal, and the four-character text
            // \x00; the encoded forms go first. Example: "<unknown>" becomes "unknown". The value
            // must be non-null, which every caller checks before calling.
            return value.Replace("&lt;", string.Empty)
                .Replace("<", string.Empty)
                .Replace("&gt;", string.Empty)
                .Replace("\\x00", string.Empty)
                .Replace(">", string.Empty);
        }
    }
}

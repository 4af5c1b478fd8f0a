using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using RalleZa.Types.Reporting;
using RalleZa.Types.Reporting.Data;

/// <summary>
/// Reports the computer's IP addresses: those of every network interface that is up, other than
/// the loopback, as they are when the report is sent.
/// </summary>
internal sealed class NetworkIpCollector : ReportModule<NetworkIPData>
{
    internal NetworkIpCollector()
        : base(ReportStatisticsModuleType.NetworkIP)
    {
    }

    internal override bool ShouldResetAfterMessage(NetworkIPData message)
    {
        try
        {
            message.Addresses.Clear();
            message.Addresses.AddRange(NetworkInterface.GetAllNetworkInterfaces()
                .Where(networkInterface => networkInterface.OperationalStatus == OperationalStatus.Up && networkInterface.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .SelectMany(networkInterface => networkInterface.GetIPProperties().UnicastAddresses)
                .Where(address => address.Address.AddressFamily == AddressFamily.InterNetwork || address.Address.AddressFamily == AddressFamily.InterNetworkV6)
                .Select(address => address.Address.ToString())
                .Distinct());
        }
        catch (NetworkInformationException e)
        {
            TraceError("An error occurred during gathering of the IP addresses.", e);
            return false;
        }
        return true;
    }
}

/// <summary>
/// Log messages of the virtualization connectors.
/// </summary>
internal static class LoggingConstants
{
    public const string HandleSingleConnectorError = "Failed to collect the data of the virtualization connectors.";

    public const string NoOneConnectorShouldBeConnected = "No virtualization connector is active; no data is collected.";

    public const string ExecuteVMwareHostCommandHandlingError = "Failed to execute the VMware host command.";
}

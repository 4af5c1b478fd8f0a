using System.Diagnostics.CodeAnalysis;
using RalleZa.Service.Integrations.Obvenia.Edr.Models;

/// <summary>
/// Holds configuration, file data and scan result; each stays null or default until set.
/// </summary>
[ExcludeFromCodeCoverage]
internal sealed class ObveniaEdrState
{
    private StringHolder configuration;
    private ObveniaEdrJsonFileData jsonFileData;
    private OptionalFlags scanResult;

    internal StringHolder GetConfiguration()
    {
        return configuration;
    }

    internal void SetConfiguration(StringHolder value)
    {
        configuration = value;
    }

    internal ObveniaEdrJsonFileData GetJsonFileData()
    {
        return jsonFileData;
    }

    internal void SetJsonFileData(ObveniaEdrJsonFileData value)
    {
        jsonFileData = value;
    }

    internal OptionalFlags GetScanResult()
    {
        return scanResult;
    }

    internal void SetScanResult(OptionalFlags value)
    {
        scanResult = value;
    }
}

using System.Collections.Generic;
using System.IO;
using System.Linq;

/// <summary>
/// The client's runs: a scan of products and the install or uninstall of one package. Each run
/// names a result file beside the client, which the client writes as JSON and which is read and
/// removed after the run.
/// </summary>
internal sealed partial class InstallerClient
{
    /// <summary>
    /// What the feeds offer for the products and what of them is installed.
    /// </summary>
    public ScanExecutionRecord ScanProducts(IEnumerable<string> productIds)
    {
        string resultFile = GetResultFile(ClientOperation.Scan);
        int exitCode = RunProcess(BuildArguments(ClientOperation.Scan, new[]
        {
            new KeyValuePair<string, string>("products", JoinValues(productIds)),
            new KeyValuePair<string, string>("output", resultFile)
        }));
        Trace("Scan ended with exit code " + exitCode);

        try
        {
            return ReadJsonFile<ScanExecutionRecord>(resultFile);
        }
        finally
        {
            File.Delete(resultFile);
        }
    }

    private (SMClientExitCode, OperationResult2) RunOperation(ClientOperation operation, string name, string version, string arguments)
    {
        string resultFile = GetResultFile(operation);
        var parameters = new List<KeyValuePair<string, string>>
        {
            new KeyValuePair<string, string>("name", name),
            new KeyValuePair<string, string>("output", resultFile)
        };
        if (!string.IsNullOrWhiteSpace(version))
        {
            parameters.Add(new KeyValuePair<string, string>("version", version));
        }
        if (!string.IsNullOrWhiteSpace(arguments))
        {
            parameters.Add(new KeyValuePair<string, string>("arguments", arguments));
        }

        int exitCode = RunProcess(BuildArguments(operation, parameters.ToArray()));
        Trace(operation + " of " + name + " ended with exit code " + exitCode);

        OperationResult2 result = File.Exists(resultFile) ? ReadJsonFile<OperationResult2>(resultFile) : new OperationResult2 { ExitCode = exitCode };
        File.Delete(resultFile);
        // The client's result holds its exit code in full: outside Windows a process's exit status
        // keeps only the low eight bits (3010 would arrive as 194).
        return (ToExitCode(result.ExitCode), result);
    }

    private string GetResultFile(ClientOperation operation)
    {
        return Path.Combine(Path.GetDirectoryName(ClientPathname), operation.ToString().ToLowerInvariant() + "-" + SessionId + ".json");
    }
}

using System;
using System.Collections.Generic;
using RalleZa.Types;
using RalleZa.Types.FileTransfer;
using RalleZa.Types.SystemRegistry.ImportExport;

public sealed class FileTransferRequest
{
    public readonly FileTransferOperationType OperationType;
    public readonly string RelayAddress;
    public readonly string AgentParameter;
    public readonly int PathCount;
    public readonly string DestinationPath;
    public readonly string ClientIpAddress;
    public readonly int ClientAccountId;
    public readonly string BrowserName;
    public readonly List<string> Paths = new List<string>();

    /// <summary>
    /// Arguments are positional: type, relay, agent parameter, path count, that many paths, then
    /// destination, client IP, account id and browser. For a count of 2, paths sit at indexes 4 and
    /// 5, destination at 6 and browser at 9.
    /// </summary>
    public FileTransferRequest(string arguments)
    {
        string[] args = CommandSettings.DecodeArguments(arguments);
        if (!Enum.TryParse(args[0], false, out OperationType))
        {
            throw new ArgumentException(StringResolver.GetString(-3854321) + args[0]);
        }

        RelayAddress = args[1];
        Uri relayUri;
        // A relay URI and agent parameter are required only for downloads and uploads.
        if (OperationType.IsDownloadOrUpload() && !Uri.TryCreate(RelayAddress, UriKind.Absolute, out relayUri))
        {
            throw new ArgumentException(StringResolver.GetString(-3854228) + RelayAddress);
        }

        AgentParameter = args[2];
        if (OperationType.IsDownloadOrUpload() && string.IsNullOrWhiteSpace(AgentParameter))
        {
            throw new ArgumentException(StringResolver.GetString(-3854257) + AgentParameter);
        }

        if (!int.TryParse(args[3], out PathCount))
        {
            throw new ArgumentException(string.Format(StringResolver.GetString(-3854175), StringResolver.GetString(-3854198), args[3]));
        }

        if (PathCount < 1)
        {
            throw new ArgumentException(string.Format(StringResolver.GetString(-3854175), StringResolver.GetString(-3854198), PathCount));
        }

        // An upload carries exactly one path.
        if (OperationType == FileTransferOperationType.Upload && PathCount != 1)
        {
            throw new ArgumentException(string.Format(StringResolver.GetString(-3854087), StringResolver.GetString(-3854198), StringResolver.GetString(-3854118), PathCount));
        }

        var lastPathIndex = 3 + PathCount;
        // Too few arguments for the stated count raise IndexOutOfRangeException, not
        // ArgumentException.
        for (var i = 4; i <= lastPathIndex; i++)
        {
            Paths.Add(args[i]);
        }

        DestinationPath = args[lastPathIndex + 1];
        ClientIpAddress = args[lastPathIndex + 2];
        if (!int.TryParse(args[lastPathIndex + 3], out ClientAccountId))
        {
            throw new ArgumentException(StringResolver.GetString(-3853292) + args[lastPathIndex + 3]);
        }

        BrowserName = args[lastPathIndex + 4];
    }

    /// <summary>
    /// Builds a single-path request from a registry file operation, with an empty destination.
    /// </summary>
    public FileTransferRequest(RegistryFileOperationRequest request, FileTransferOperationType operationType, string path)
    {
        OperationType = operationType;
        RelayAddress = request.RelayAddress;
        AgentParameter = request.EncodedAgentParameter;
        PathCount = 1;
        Paths.Add(path);
        DestinationPath = string.Empty;
        ClientIpAddress = request.ClientIpAddress;
        ClientAccountId = request.ClientAccountId;
        BrowserName = request.BrowserName;
    }
}

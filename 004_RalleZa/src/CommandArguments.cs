/*
 * Splits an encoded argument string into service name, file-action request JSON, source key,
 * timeout seconds and target path. The JSON is kept raw and also deserialized with Json.NET. An
 * ArgumentException is thrown when a name, key or path is blank or the timeout is not an integer.
 */
using RalleZa.Types;
using RalleZa.Types.FileActions;
using Newtonsoft.Json;
using System;

public sealed class CommandArguments
{
    public readonly string serviceName;
    public readonly FileActionRequest request;
    public readonly string sourceKey;
    public readonly int timeoutSeconds;
    public readonly string targetPath;
    public readonly string requestJson;

    public CommandArguments( string arguments )
    {
        // Indices 0 to 4 are read directly, so the decoded array must hold at least five entries.
        string[] parts = CommandSettings.DecodeArguments( arguments );

        serviceName = parts[0];
        if( string.IsNullOrWhiteSpace( serviceName ) )
            throw new ArgumentException( "Service name is missing." );

        requestJson = parts[1];
        request = JsonConvert.DeserializeObject<FileActionRequest>( requestJson );

        sourceKey = parts[2];
        if( string.IsNullOrWhiteSpace( sourceKey ) )
            throw new ArgumentException( "Source key is missing." );

        if( !int.TryParse( parts[3], out timeoutSeconds ) )
            throw new ArgumentException( "Invalid timeout: " + parts[3] );

        targetPath = parts[4];
        if( string.IsNullOrWhiteSpace( targetPath ) )
            throw new ArgumentException( "Target path is missing." );
    }
}

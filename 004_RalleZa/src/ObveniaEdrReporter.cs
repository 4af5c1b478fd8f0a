/*
 * Sends each discovered EDR agent record to the server through a request manager taken from a
 * scoped factory, then writes the record as JSON to the info log.
 */
using System;
using RalleZa.Service.Configuration.Communication;
using RalleZa.Common.Logging;
using RalleZa.Types.Integrations.Obvenia.Edr;
using Newtonsoft.Json;

/// <summary>
/// Reports discovered Obvenia EDR agents to the server.
/// </summary>
internal sealed class ObveniaEdrReporter : IObveniaEdrAgentSink
{
    private readonly ScopedFactory<IRequestManager> _referenceManager;
    private readonly ILogger _logger;

    public ObveniaEdrReporter(
        ScopedFactory<IRequestManager> referenceManager,
        ILogger logger)
    {
        // Both dependencies are checked here, so OnAgentData can use them without further null
        // checks.
        _referenceManager = referenceManager ?? throw new ArgumentNullException(nameof(referenceManager));
        _logger = logger ?? throw new ArgumentNullException(nameof(logger));
    }

    public void OnAgentData(ObveniaEdrAgentDataDto data)
    {
        if (data == null)
        {
            throw new ArgumentNullException(nameof(data));
        }

        // The server report comes first, and the full serialized record is logged rather than a
        // summary.
        _referenceManager.Use(server => server.ReportDiscoveredObveniaEdrAgents(data));
        _logger.LogInfo(JsonConvert.SerializeObject(data));
    }
}

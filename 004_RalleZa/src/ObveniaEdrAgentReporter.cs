/*
 * Forwards discovered agent data to the request manager and then logs the data as JSON. A null
 * argument is rejected before any request is made.
 */
using RalleZa.Service.Configuration.Communication;
using RalleZa.Types.Integrations.Obvenia.Edr;
using Newtonsoft.Json;
using System;
using RalleZa.Common.Logging;

internal sealed class ObveniaEdrAgentReporter : ActionHandlerBase3 {

    private readonly DisposableScope<IRequestManager> _requestManager;
    private readonly ILogger _logger;

    public ObveniaEdrAgentReporter(DisposableScope<IRequestManager> requestManager, ILogger logger) {
        _requestManager = requestManager ?? throw new ArgumentNullException(nameof(requestManager));
        _logger = logger ?? throw new ArgumentNullException(nameof(logger));
    }

    public void ReportDiscoveredAgents(ObveniaEdrAgentDataDto agentData) {
        if (agentData == null) {
            throw new ArgumentNullException(nameof(agentData));
        }

        // The request runs through the scope's Use call; the log line follows only if that call
        // returns without throwing.
        _requestManager
            .Use(x => x.ReportDiscoveredObveniaEdrAgents(agentData));

        _logger.LogInfo(JsonConvert.SerializeObject(agentData));
    }
}

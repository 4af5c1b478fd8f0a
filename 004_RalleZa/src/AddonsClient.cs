/*
 * Provides a WCF client that reaches the local add-on manager service over a named-pipe binding
 * and implements the same contract it calls. Callers get instances only from CreateConnected,
 * which opens the channel and authenticates before returning it. Every other member forwards its
 * arguments to the Channel proxy in one line. Results, out values and communication exceptions
 * therefore come straight from the service. The client owns its channel, which ClientBase lets the
 * caller close or abort.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.ServiceModel;
using RalleZa.CommandTypes;
using RalleZa.CommandTypes.Addons;
using RalleZa.CommandTypes.Operations;
using RalleZa.CommandTypes.Addons.Webroot;

/// <summary>This AddonsClient</summary>
public sealed class AddonsClient : ClientBase<IAddonsServer>, IAddonsServer
{
    /// <summary>
    /// Initializes a new instance of the AddonsClient class.
    /// </summary>
    private AddonsClient()
        : base(ServiceUtils.GetNamedPipeBinding(), new EndpointAddress(ServiceUtils.ADDON_MANAGER_ENDPOINT))
    {
    }

    /// <summary>This createConnected</summary>
    /// <returns>This addonsClient</returns>
    public static AddonsClient CreateConnected()
    {
        // The private constructor fixes the binding and endpoint, so every instance targets the
        // same add-on manager pipe address.
        var client = new AddonsClient();

        // Open and Authenticate share one guard. A failure in either is rethrown as a generic
        // exception with the localized open-error text, and the original exception is kept as
        // InnerException.
        try
        {
            client.Open();
            client.Authenticate();
        }
        catch (Exception e)
        {
            throw new Exception(Resource.AddonsClientOpenError, e);
        }
        
        // If the channel is not Opened after both calls succeed, the same error is raised without
        // an inner exception. Callers therefore only ever receive a client in the Opened state.
        if (client.State != CommunicationState.Opened)
        {
            throw new Exception(Resource.AddonsClientOpenError);
        }

        return client;
    }

    /// <summary>This authenticate</summary>
    public void Authenticate()
    {
        // CreateConnected already calls this. Calling it again sends another authentication
        // request over the same channel.
        this.Channel.Authenticate();
    }

    /// <summary>This stop</summary>
    public void Stop()
    {
        this.Channel.Stop();
    }

    /// <summary>This webrootInstall</summary>
    /// <param name="key">This key</param>
    /// <param name="group">This group</param>
    /// <param name="error">This error</param>
    /// <returns>This maintenanceResult</returns>
    public MaintenanceResult WebrootInstall(string key, string group, out string error)
    {
        // The service fills error through the out parameter alongside the result. If the call
        // throws, no result is returned.
        return this.Channel.WebrootInstall(key, group, out error);
    }

    /// <summary>This webrootUninstall</summary>
    /// <param name="action">This action</param>
    /// <param name="error">This error</param>
    /// <returns>This maintenanceResult</returns>
    public MaintenanceResult WebrootUninstall(string action, string error)
    {
        return this.Channel.WebrootUninstall(action, error);
    }

    /// <summary>This webrootDeepScan</summary>
    /// <returns>This operationResult</returns>
    public OperationResult WebrootDeepScan()
    {
        return this.Channel.WebrootDeepScan();
    }

    /// <summary>This webrootCleanup</summary>
    /// <returns>This cleanupResult</returns>
    public OperationResult WebrootCleanup()
    {
        return this.Channel.WebrootCleanup();
    }

    /// <summary>This webrootUpdate</summary>
    /// <returns>This updateResult</returns>
    public OperationResult WebrootUpdate()
    {
        return this.Channel.WebrootUpdate();
    }

    /// <summary>This webrootIsInstalled</summary>
    /// <returns>This booleanResult</returns>
    public BooleanResult WebrootIsInstalled()
    {
        return this.Channel.WebrootIsInstalled();
    }

    /// <summary>This webrootGetStatus</summary>
    /// <returns>This getStatusResult</returns>
    public RalleZa.CommandTypes.Addons.Webroot.Status WebrootGetStatus()
    {
        return this.Channel.WebrootGetStatus();
    }

    /// <summary>This webrootGetActiveThreats</summary>
    /// <returns>This getActiveThreatsResult</returns>
    public Threats WebrootGetActiveThreats()
    {
        return this.Channel.WebrootGetActiveThreats();
    }

    /// <summary>This webrootGetHistoryThreats</summary>
    /// <returns>This getHistoryThreatsResult</returns>
    public Threats WebrootGetHistoryThreats()
    {
        return this.Channel.WebrootGetHistoryThreats();
    }

    /// <summary>This getActiveThreatsNumber</summary>
    /// <returns>This integerResult</returns>
    public IntegerResult WebrootGetActiveThreatsNumber()
    {
        return this.Channel.WebrootGetActiveThreatsNumber();
    }

    /// <inheritdoc />
    public OperationResult BitdefenderInstall(string installerPath, string logFilePath)
    {
        // Both paths are passed through unchanged; this client does not check that they exist.
        return this.Channel.BitdefenderInstall(installerPath, logFilePath);
    }

    /// <inheritdoc />
    public BooleanResult BitdefenderUninstall()
    {
        return this.Channel.BitdefenderUninstall();
    }

    /// <inheritdoc />
    public BooleanResult BitdefenderIsInstalled()
    {
        return this.Channel.BitdefenderIsInstalled();
    }

    /// <inheritdoc />
    public BooleanResult BitdefenderIsUpToDate()
    {
        return this.Channel.BitdefenderIsUpToDate();
    }

    /// <inheritdoc />
    public OperationResult BitdefenderStartUpdate()
    {
        return this.Channel.BitdefenderStartUpdate();
    }

    /// <inheritdoc />
    public OperationResult BitdefenderStartQuickScan()
    {
        return this.Channel.BitdefenderStartQuickScan();
    }

    /// <inheritdoc />
    public OperationResult BitdefenderStartFullScan()
    {
        return this.Channel.BitdefenderStartFullScan();
    }
}

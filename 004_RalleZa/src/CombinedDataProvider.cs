/*
 * Assembles a fresh ObveniaEdrState on each GetData call by querying three injected providers in
 * turn: configuration text, EDR JSON file data and optional flags. Nothing is cached between
 * calls.
 */
using System;
using RalleZa.Service.Integrations.Obvenia.Edr.Models;
using RalleZa.Types.Common.Interfaces;

internal sealed class CombinedDataProvider : IDataProvider<ObveniaEdrState>
{
    private readonly IDataProvider<StringHolder> configurationFileDataProvider;
    private readonly IDataProvider<ObveniaEdrJsonFileData> edrConfigurationFileDataProvider;
    private readonly IDataProvider<OptionalFlags> datSettingsProvider;

    public CombinedDataProvider(IDataProvider<StringHolder> configurationFileDataProvider, IDataProvider<ObveniaEdrJsonFileData> edrConfigurationFileDataProvider, IDataProvider<OptionalFlags> datSettingsProvider)
    {
        // Null providers are rejected here, so GetData can call all three without null checks.
        this.configurationFileDataProvider = configurationFileDataProvider ?? throw new ArgumentNullException(nameof(configurationFileDataProvider));
        this.edrConfigurationFileDataProvider = edrConfigurationFileDataProvider ?? throw new ArgumentNullException(nameof(edrConfigurationFileDataProvider));
        this.datSettingsProvider = datSettingsProvider ?? throw new ArgumentNullException(nameof(datSettingsProvider));
    }

    public ObveniaEdrState GetData()
    {
        var retVal = new ObveniaEdrState();

        // The calls run one after another in this order. An exception from any provider
        // propagates, so no partly filled state is ever returned.
        retVal.SetConfiguration(configurationFileDataProvider.GetData());
        retVal.SetJsonFileData(edrConfigurationFileDataProvider.GetData());
        retVal.SetScanResult(datSettingsProvider.GetData());

        return retVal;
    }
}

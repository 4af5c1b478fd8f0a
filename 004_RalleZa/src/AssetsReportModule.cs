/*
 * Fills an Assets report message with the computer's assets, copying each item's category, name
 * and value into a new AssetData entry.
 */
using global::System;
using global::RalleZa.Types;
using global::RalleZa.Types.Reporting.Data;

internal sealed class AssetsReportModule : global::ReportModule<global::RalleZa.Types.Reporting.Data.Assets>
{
    internal AssetsReportModule()
        : base(global::RalleZa.Types.Reporting.ReportStatisticsModuleType.Assets)
    { 
    }

    /// <summary>
    /// Clears the list first so entries never build up across messages. Returns true after copying
    /// and also when there are no assets, which leaves the list empty. Returns false only when
    /// reading or copying throws, after tracing the error.
    /// </summary>
    internal override bool ShouldResetAfterMessage(global::RalleZa.Types.Reporting.Data.Assets e)
    {
        try
        {
            e.Assets_.Clear();
            global::RalleZa.Types.Assets assets = global::RalleZa.Service.Configuration.DataFactory.GetComputerAssets();
            if (assets == null || assets.Items == null || assets.Items.Count < 1)
            {
                return true;
            }
            foreach (AssetItem asset in assets.Items)
            {
                AssetData assetData = new AssetData();
                assetData.Category = asset.Category;
                assetData.Name = asset.Name;
                assetData.Value = asset.Value;
                e.Assets_.Add(assetData);
            }
        }
        catch (Exception ex)
        {
            global::ReportModule<global::RalleZa.Types.Reporting.Data.Assets>.TraceError(global::StringResolver.GetString(-3879033), ex);
            return false;
        }
        return true;
    }
}

/*
 * Collects per-interface network throughput into a NetworksUsageData report and adds interface
 * names and MAC addresses to it. IsMessageRelevant merges the current overall network statuses
 * into the report. It adds an entry for each id not yet present and feeds the current download and
 * upload rates into the stored values through UpdateAverageFloat. ShouldResetAfterMessage then
 * matches each reported entry to the operating system's NetworkInterface with the same Id and
 * copies that interface's name and physical address. Both methods return false only when an
 * exception escapes their loop, after tracing it.
 */
using System;
using System.Linq;
using System.Net.NetworkInformation;

using RalleZa.Types;
using RalleZa.Types.Reporting;
using RalleZa.Types.Reporting.Data;


/// <summary>
///   Gathers network usage stats.
/// </summary>
internal sealed class NetworkUsageReporter : ReportModule<NetworksUsageData>
{
  #region Constructors and Destructors

  internal NetworkUsageReporter()
    : base(ReportStatisticsModuleType.NetworkUsage)
  {
  }

  #endregion


  #region Methods

  /// <summary>
  /// Linear search of the report for the entry whose Id equals id under case-sensitive ordinal
  /// comparison; returns null when nothing matches, including for an empty list.
  /// </summary>
  private NetworkUsageData GetNetworkUsageData(NetworksUsageData sourceData, string id)
  {
    if (sourceData == null)
      throw new ArgumentException("Input argument must not be null.", "node");

    if (String.IsNullOrWhiteSpace(id))
      throw new ArgumentException("Input argument must not be null.", "node");

    if (sourceData.Networks.Count == 0)
      return null;

    foreach (var networkData in sourceData.Networks)
    {
      if (id.Equals(networkData.Id))
        return networkData;
    }

    return null;
  }

  internal override bool IsMessageRelevant(NetworksUsageData resultData)
  {
    try
    {
      var networkStatuses = ComputerDetails.GetNetworkStatusesOverall();
      // With no statuses there is nothing to merge, and the report is still treated as relevant.
      if (networkStatuses == null || networkStatuses.Count < 1)
        return true;

      foreach (var networkStatus in networkStatuses)
      {
        // Statuses without an id are skipped because they could not be matched to an entry on
        // later calls.
        if (string.IsNullOrWhiteSpace(networkStatus.Id))
          continue;


          var dataToUpdate = GetNetworkUsageData(resultData, networkStatus.Id);

        if (dataToUpdate == null)
        {
          // A status seen for the first time gets a new entry keyed by its id; Name is set only
          // when the status has a non-blank name.
          dataToUpdate = new NetworkUsageData { Id = networkStatus.Id };
          if (!String.IsNullOrWhiteSpace(networkStatus.Name))
            dataToUpdate.Name = new StringValue { Value = networkStatus.Name };

          resultData.Networks.Add(dataToUpdate);
        }

        // The per-second values are narrowed to float before being combined with the stored
        // Download and Upload values.
        dataToUpdate.Download = UpdateAverageFloat(dataToUpdate.Download, (float)networkStatus.DownloadPerSecondValue);
        dataToUpdate.Upload = UpdateAverageFloat(dataToUpdate.Upload, (float)networkStatus.UploadPerSecondValue);
      }
    }
    catch (Exception e)
    {
      TraceError("An error occurred during gathering of the network stats.", e);
      return false;
    }

    return true;
  }

  /// <summary>
  /// Returns the first interface whose Id equals id exactly, skipping null entries and entries with
  /// blank ids; returns null when nothing matches or the array is null or empty.
  /// </summary>
  private NetworkInterface GetNetworkInterface(NetworkInterface[] interfaces, string id)
  {
    if (string.IsNullOrWhiteSpace(id))
      throw new ArgumentException("Input argument must not be null.", "node");

    if (interfaces == null || interfaces.Length < 1)
      return null;

    foreach (var networkInterface in interfaces)
    {
      if (networkInterface == null)
        continue;

      if (string.IsNullOrWhiteSpace(networkInterface.Id))
        continue;

      if (id == networkInterface.Id)
        return networkInterface;
    }

    return null;
  }

  internal override bool ShouldResetAfterMessage(NetworksUsageData resultData)
  {
    try
    {
      // An empty report has nothing to enrich, so it counts as done.
      if (resultData.Networks.Count < 1)
        return true;

      // The interface list is read once here and then searched for each entry.
      var netInterfaces = NetworkInterface.GetAllNetworkInterfaces();

      foreach (var data in resultData.Networks)
      {
        if (data == null)
          continue;

        if (string.IsNullOrWhiteSpace(data.Id))
          continue;

        // Entries whose interface is no longer present keep their existing name and MAC.
        var netInterface = this.GetNetworkInterface(netInterfaces, data.Id);
        if (netInterface == null)
          continue;

        if (!string.IsNullOrWhiteSpace(netInterface.Name))
          data.Name = new StringValue { Value = netInterface.Name };

        // Failures reading the physical address are ignored here, so one interface cannot stop the
        // remaining entries from being enriched or turn the result into false.
        try
        {
          var macAddress = netInterface.GetPhysicalAddress().ToString();
          if (!string.IsNullOrWhiteSpace(macAddress))
            data.Mac = new StringValue { Value = macAddress };
        }
        catch { }
      }
    }
    catch (Exception e)
    {
      TraceError("An error occurred during gathering of the network stats.", e);
      return false;
    }
    return true;
  }

  #endregion
}

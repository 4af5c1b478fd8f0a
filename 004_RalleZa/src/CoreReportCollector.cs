/*
 * Fills a CoreReportData with machine statistics by writing into the object passed in.
 * ShouldResetAfterMessage counts event log entries by severity on an asynchronous delegate it
 * waits on for at most 60 seconds. It then walks the products from SecurityCenterController to set
 * antivirus, firewall and UAC flags as 0 or 1, records total memory and returns true.
 * IsMessageRelevant folds the current overall CPU and used-memory percentages into stored averages
 * through UpdateAverageInt and also returns true.
 */
using System;
using System.Diagnostics;
using RalleZa.Service.Configuration.Management.SecurityCenter;
using RalleZa.Types;
using RalleZa.Types.Reporting;
using RalleZa.Types.Reporting.Data;

/// <summary>
/// All Local Report Statistics are updated on this object that are based on Core System Stats
/// </summary>
internal sealed class CoreReportCollector : ReportModule<CoreReportData>
{
    internal CoreReportCollector() : base(ReportStatisticsModuleType.Core) { }

    internal override bool ShouldResetAfterMessage(CoreReportData localReportData)
    {
        // The counting delegate also reads this flag. Once it is set after a timeout, the delegate
        // stops at its next check between logs or entries.
        var timedOut = false;
        // Filled by the delegate, and used only if the delegate finished within the wait.
        var eventLogCounts = new NumberOfEventLogs();

        Action countEventLogEntries =
            () =>
                {
                    // Any exception while reading logs is swallowed, so the counts gathered up to
                    // that point stand.
                    try
                    {
                        var logs = EventLog.GetEventLogs();
                        foreach (var eventLog in logs)
                        {
                            if (timedOut)
                            {
                                return;
                            }

                            if (eventLog == null)
                            {
                                continue;
                            }

                            foreach (EventLogEntry entry in eventLog.Entries)
                            {
                                if (timedOut)
                                {
                                    return;
                                }

                                if (entry != null)
                                {
                                    // Failure audits count as warnings and Error as errors. Every
                                    // other type, such as Information or SuccessAudit, counts as
                                    // information.
                                    switch (entry.EntryType)
                                    {
                                        case EventLogEntryType.FailureAudit:
                                        case EventLogEntryType.Warning:
                                            {
                                                eventLogCounts.Warning++;
                                                break;
                                            }
                                        case EventLogEntryType.Error:
                                            {
                                                eventLogCounts.Error++;
                                                break;
                                            }
                                        default:
                                            {
                                                eventLogCounts.Information++;
                                                break;
                                            }
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                };

        // BeginInvoke starts the delegate asynchronously, and this thread blocks up to 60 seconds
        // for it. On timeout an error is traced and the flag is set so the worker stops early.
        IAsyncResult asyncResult = countEventLogEntries.BeginInvoke(null, null);
        if (!asyncResult.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(60)))
        {
            TraceError(StringResolver.GetString(-3878939), null);
            timedOut = true;
        }

        // On timeout a fresh, empty NumberOfEventLogs is reported instead of any partial counts.
        localReportData.EventLogs = !timedOut ? eventLogCounts : new NumberOfEventLogs();

        // Defender state is held aside here and applied only if no other antivirus product ends up
        // setting AntivirusEnabled.
        int? defenderEnabled = null;
        int? defenderUpToDate = null;

        bool isFirstAntivirus = true;
        bool thirdPartyFirewallEnabled = false;

        var securityProducts = SecurityCenterController.GetSecurityProducts();
        foreach (var securityProduct in securityProducts)
        {
            var antivirus = securityProduct as AntivirusProduct;
            if (antivirus != null)
            {
                var antivirusProduct = antivirus;
                // Only the first antivirus product in the list is checked for "defender",
                // case-insensitively through ToLower. A Defender product appearing later is
                // handled like any other antivirus.
                if (isFirstAntivirus && antivirusProduct.Name.ToLower().Contains("defender"))
                {
                    if (antivirusProduct.Enabled.HasValue)
                    {
                        defenderEnabled = antivirusProduct.Enabled.Value ? 1 : 0;
                        // The up-to-date state is read only when Enabled has a value.
                        if (antivirusProduct.Updated.HasValue)
                        {
                            defenderUpToDate = antivirusProduct.Updated.Value
                                ? 1
                                : 0;
                        }

                    }
                }
                else
                {
                    // Once AntivirusEnabled is 1, whether from an earlier product or from the
                    // incoming data, later products cannot lower it. A stored 0 can still change:
                    // a disabled product followed by an enabled one ends at 1.
                    if (localReportData.AntivirusEnabled != null && localReportData.AntivirusEnabled.Value == 1)
                    {
                        continue;
                    }

                    if (antivirusProduct.Enabled.HasValue)
                    {
                        localReportData.AntivirusEnabled = new IntegerValue
                        {
                            Value = (antivirusProduct.Enabled.Value ? 1 : 0)
                        };
                        if (antivirusProduct.Updated.HasValue)
                        {
                            localReportData.AntivirusUpToDate = new IntegerValue
                            {
                                Value = antivirusProduct.Updated.Value ? 1 : 0
                            };
                        }
                    }
                }
                // Cleared after the first antivirus product, whether or not it was Defender.
                isFirstAntivirus = false;
                continue;
            }

            var firewallProduct = securityProduct as FirewallProduct;
            if (firewallProduct != null)
            {
                if (!firewallProduct.Enabled.HasValue)
                {
                    continue;
                }
                // Starts from the stored firewall value if there is one, else from this product's
                // own state. For example, a stored 0 with an enabled built-in firewall stays 0.
                var firewallEnabled = localReportData.FirewallEnabled != null
                    ? localReportData.FirewallEnabled.Value
                    : (firewallProduct.Enabled.Value
                           ? 1
                           : 0);
                // A single enabled non-built-in firewall pins the result to 1 for this product and
                // every later firewall product.
                if (!firewallProduct.BuiltIn && firewallProduct.Enabled.Value)
                {
                    thirdPartyFirewallEnabled = true;
                }

                // Without a third-party firewall, a disabled product lowers a stored positive
                // value to 0. A built-in enabled firewall followed by a built-in disabled one ends
                // at 0.
                if (thirdPartyFirewallEnabled)
                {
                    firewallEnabled = 1;
                }
                else if ((localReportData.FirewallEnabled != null && localReportData.FirewallEnabled.Value > 0) &&
                         !firewallProduct.Enabled.Value)
                {
                    firewallEnabled = 0;
                }

                localReportData.FirewallEnabled = new IntegerValue
                {
                    Value = firewallEnabled
                };
            }
            else
            {
                var uacProduct = securityProduct as UserAccessControlProduct;
                if (uacProduct != null)
                {
                    // If several UAC products are listed, the last one decides the value.
                    localReportData.UacEnabled = new IntegerValue
                    {
                        Value = (uacProduct.Enabled ? 1 : 0)
                    };
                    continue;
                }
            }
        }

        // Defender's values are used only when nothing else set AntivirusEnabled. Its up-to-date
        // flag is copied only together with its enabled flag.
        if (localReportData.AntivirusEnabled == null && defenderEnabled.HasValue)
        {
            localReportData.AntivirusEnabled = new IntegerValue
            {
                Value = defenderEnabled.Value
            };

            if (defenderUpToDate.HasValue)
            {
                localReportData.AntivirusUpToDate = new IntegerValue
                {
                    Value = defenderUpToDate.Value
                };
            }
        }

        // Total memory is recorded only when ComputerDetails reports a value, which is cast to
        // long.
        var memoryTotal = ComputerDetails.GetTotalMemory();
        if (memoryTotal.HasValue)
        {
            localReportData.MemoryTotal = new LongValue
            {
                Value = (long)memoryTotal.Value
            };
        }

        return true;
    }

    internal override bool IsMessageRelevant(CoreReportData localReportData)
    {
        int cpuPercentage = ComputerDetails.CPUUsageOverall;
        // UpdateAverageInt combines the stored average with the new reading. The same local then
        // carries the used-memory percentage for the second average.
        localReportData.CpuUsage = UpdateAverageInt(localReportData.CpuUsage, cpuPercentage);

        cpuPercentage = ComputerDetails.UsedMemoryPercentageOverall;
        localReportData.MemoryUsage = UpdateAverageInt(localReportData.MemoryUsage, cpuPercentage);

        return true;
    }
}

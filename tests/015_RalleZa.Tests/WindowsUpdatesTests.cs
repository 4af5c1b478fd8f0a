using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using RalleZa.Service.Configuration.Interfaces;
using RalleZa.Service.Configuration.Models;
using RalleZa.Types;
using RalleZa.Types.Addons.OSPatch;
using RalleZa.Types.Addons.OSPatch.WindowsUpdates;
using WUApiLib;
using Xunit;

namespace RalleZa.Service.Configuration.Tests
{
    /// <summary>
    /// The Windows Update jobs through WindowsUpdates, over the Windows Update Agent stand-in.
    /// The stand-in's catalogue is one per process, so these tests share one collection.
    /// </summary>
    [Collection("Windows Update catalogue")]
    public class WindowsUpdatesTests : IDisposable
    {
        private readonly HistoryService history = new HistoryService();
        private readonly WindowsUpdates windowsUpdates;

        public WindowsUpdatesTests()
        {
            UpdateCatalogue.Reset();
            windowsUpdates = new WindowsUpdates(history, new ComputerDetails());
        }

        /// <summary>Takes away the restart flag an installation left in the registry.</summary>
        public void Dispose()
        {
            UpdateCatalogue.Reset();
        }

        private static CatalogueUpdate Add(string title, Action<CatalogueUpdate> setup = null)
        {
            var update = new CatalogueUpdate { Title = title, Description = title + " description" };
            update.KBArticles.Add("500" + title.Length);
            setup?.Invoke(update);
            UpdateCatalogue.Add(update);
            return update;
        }

        [Fact]
        public void SearchFollowsTheCriteriaForHiddenDriversAndInstalledUpdates()
        {
            var software = Add("Software", u => u.MsrcSeverity = "Critical");
            var driver = Add("Driver", u => u.Type = "Driver");
            var hidden = Add("Hidden", u => u.IsHidden = true);
            var installed = Add("Installed", u => u.IsInstalled = true);

            var (available, installedUpdates, _) = windowsUpdates.CheckForUpdatesSilently(false, false);
            Assert.Equal(new[] { software.UpdateID }, available.Select(u => u.Id));
            Assert.Equal(WUUpdateSeverity.Critical, available[0].SeverityType);
            Assert.Equal("5008", available[0].KbArticle);
            Assert.Equal(new[] { installed.UpdateID }, installedUpdates.Select(u => u.Id));

            var withDrivers = windowsUpdates.CheckForUpdatesSilently(false, true).Item1.Select(u => u.Id);
            Assert.Equal(new[] { software.UpdateID, driver.UpdateID }.OrderBy(x => x), withDrivers.OrderBy(x => x));

            var withHidden = windowsUpdates.CheckForUpdatesSilently(true, false).Item1;
            Assert.Equal(new[] { software.UpdateID, hidden.UpdateID }.OrderBy(x => x), withHidden.Select(u => u.Id).OrderBy(x => x));
            Assert.True(withHidden.Single(u => u.Id == hidden.UpdateID).IsHidden);
            Assert.NotNull(windowsUpdates.GetStatus().LastCheckForUpdates);
        }

        [Fact]
        public void InstallSelectedMapsEachResultAndReportsTheRun()
        {
            var ok = Add("Plain");
            var reboot = Add("Reboot", u => u.RequiresReboot = true);
            var failing = Add("Failing", u => u.InstallHResult = unchecked((int)0x80240016));
            var undownloadable = Add("Undownloadable", u => u.DownloadHResult = unchecked((int)0x80240034));
            Add("Not selected");
            int finished = 0, rebootPending = 0;
            windowsUpdates.OnUpdatesInstallationFinished += () => finished++;
            windowsUpdates.OnRebootPending += () => rebootPending++;

            var selected = new[] { ok, reboot, failing, undownloadable }.Select(u => new WUUpdate { Id = u.UpdateID }).ToList();
            var results = windowsUpdates.InstallSelectedUpdates(42, selected, false).ToDictionary(r => r.UpdateId);

            Assert.Equal(4, results.Count);
            Assert.Equal(InstallResultStatus.INSTALLED, results[ok.UpdateID].Status);
            Assert.Equal(InstallResultStatus.INSTALLED_REBOOT_REQUIRED, results[reboot.UpdateID].Status);
            Assert.Equal(InstallResultStatus.INSTALL_FAILED, results[failing.UpdateID].Status);
            Assert.Equal(0x80240016u, results[failing.UpdateID].Result);
            Assert.Equal(InstallResultStatus.DOWNLOAD_FAILED, results[undownloadable.UpdateID].Status);
            Assert.Equal(0x80240034u, results[undownloadable.UpdateID].Result);
            Assert.Equal("Reboot", results[reboot.UpdateID].Title);
            Assert.True(ok.IsInstalled && reboot.IsInstalled && !failing.IsInstalled);

            Assert.Equal(42, history.SavedPolicyId);
            Assert.Equal(4, history.SavedResults.Count);
            Assert.Equal(1, finished);
            Assert.Equal(1, rebootPending);
            Assert.True(windowsUpdates.GetSettings().RebootRequired);
            Assert.Equal(WUState.IDLE, windowsUpdates.GetStatus().State);
        }

        [Fact]
        public void InstallAllInstallsEveryVisibleUpdateInTheBackground()
        {
            var first = Add("First");
            var second = Add("Second", u => u.EulaAccepted = false);
            var hidden = Add("Hidden", u => u.IsHidden = true);
            using (var done = new ManualResetEventSlim())
            {
                windowsUpdates.OnUpdatesInstallationFinished += () => done.Set();

                windowsUpdates.InstallAllUpdates();

                Assert.True(done.Wait(TimeSpan.FromSeconds(30)));
            }
            Assert.True(first.IsInstalled);
            Assert.True(second.IsInstalled && second.EulaAccepted);
            Assert.False(hidden.IsInstalled);
            Assert.NotNull(windowsUpdates.GetStatus().LastInstalledUpdates);
        }

        [Fact]
        public void HiddenUpdateLeavesTheSearchAndIsUnhiddenWhenInstalled()
        {
            var update = Add("To hide");

            Assert.True(windowsUpdates.HideUpdate(update.UpdateID, null, true));
            Assert.False(windowsUpdates.HideUpdate(Guid.NewGuid().ToString(), null, true));

            Assert.Empty(windowsUpdates.CheckForUpdatesSilently(false, false).Item1);
            Assert.True(windowsUpdates.CheckForUpdatesSilently(true, false).Item1.Single().IsHidden);

            var result = windowsUpdates.InstallSelectedUpdates(null, new List<WUUpdate> { new WUUpdate { Id = update.UpdateID } }, false).Single();
            Assert.Equal(InstallResultStatus.INSTALLED, result.Status);
            Assert.False(update.IsHidden);
        }

        [Fact]
        public void HistoryKeepsTheLatestSuccessPerUpdateAndMapsEveryStatus()
        {
            string agent = System.Diagnostics.Process.GetCurrentProcess().ProcessName;
            var now = DateTime.UtcNow;
            string id = Guid.NewGuid().ToString().ToUpperInvariant();
            UpdateCatalogue.AddHistory(id, 1, "Old", "", now.AddDays(-2), 2, 0, "AutomaticUpdates");
            UpdateCatalogue.AddHistory(id, 1, "New", "", now.AddDays(-1), 2, 0, agent);
            UpdateCatalogue.AddHistory(Guid.NewGuid().ToString(), 1, "Failed", "", now, 4, unchecked((int)0x80240016), agent);
            UpdateCatalogue.AddHistory(Guid.NewGuid().ToString(), 1, "Pending", "", now, 1, unchecked((int)0x80242014), agent);
            UpdateCatalogue.AddHistory(Guid.NewGuid().ToString(), 1, "Before restart", "", now.AddDays(-3), 1, unchecked((int)0x80242014), agent);
            UpdateCatalogue.AddHistory(Guid.Empty.ToString(), 1, "Module list", "", now, 2, 0, agent);

            var details = windowsUpdates.CheckForUpdatesSilently(false, false).Item3;

            var entries = history.ProcessedItems.ToDictionary(e => e.Title);
            Assert.Equal(5, entries.Count);
            Assert.Equal(id.ToLowerInvariant(), entries["New"].UpdateId);
            Assert.True(entries["New"].InstalledByAgent);
            Assert.False(entries["Old"].InstalledByAgent);
            Assert.Equal(UpdateHistoryEntryStatus.Failed, entries["Failed"].Status);
            Assert.Equal(0x80240016u, entries["Failed"].ResultCode);
            Assert.Equal(UpdateHistoryEntryStatus.RebootPending, entries["Pending"].Status);
            Assert.Equal(UpdateHistoryEntryStatus.Success, entries["Before restart"].Status);
            Assert.Equal(new[] { "Before restart", "New" }, details.Select(d => d.Title).OrderBy(t => t));
        }

        [Fact]
        public void StateIsSentOnlyWhenItChangedOrWasNotAccepted()
        {
            Add("Available");
            var sent = new List<WindowsUpdates.UpdateStateChangedEventArgs>();
            bool refuse = true;
            windowsUpdates.OnUpdatesStateChanged += (s, e) => { sent.Add(e); e.IsEventHandlingFailed = refuse; };

            windowsUpdates.EmitUpdatesState();
            refuse = false;
            windowsUpdates.EmitUpdatesState();
            windowsUpdates.EmitUpdatesState();
            Assert.Equal(2, sent.Count);
            Assert.Single(sent[1].AvailableUpdates);

            Add("Another");
            windowsUpdates.EmitUpdatesState();
            Assert.Equal(3, sent.Count);
            Assert.Equal(2, sent[2].AvailableUpdates.Count);
        }

        [Fact]
        public void UpdatesCheckCountsCriticalAndImportantUpdates()
        {
            Add("Critical", u => u.MsrcSeverity = "Critical");
            Add("Important", u => u.AutoSelectOnWebSites = true);
            Add("Optional", u => u.BrowseOnly = true);
            Add("Hidden critical", u => { u.MsrcSeverity = "Critical"; u.IsHidden = true; });
            int critical = -1, important = -1;
            using (var raised = new ManualResetEventSlim())
            {
                windowsUpdates.OnCriticalOrImportantUpdatesAvailable += (c, i) => { critical = c; important = i; raised.Set(); };

                windowsUpdates.BeginUpdatesCheck(new WindowsUpdates.CheckForUpdatesOptions { ImportantOrCritical = true });

                Assert.True(raised.Wait(TimeSpan.FromSeconds(30)));
            }
            Assert.Equal(1, critical);
            Assert.Equal(1, important);
        }

        [Fact]
        public void ErrorCodesAreNamedBySymbol()
        {
            Assert.Equal("WU_E_DOWNLOAD_FAILED", OSPatchErrorCodesHelper.GetWUErrorNameByWUErrorCode(0x80240034));
            Assert.Equal("E_ACCESSDENIED", OSPatchErrorCodesHelper.GetWUErrorNameByWUErrorCode(0x80070005));
            Assert.Null(OSPatchErrorCodesHelper.GetWUErrorNameByWUErrorCode(0));
        }

        private class HistoryService : IPatchManagementHistoryService
        {
            public List<UpdateHistoryEntryModel> ProcessedItems = new List<UpdateHistoryEntryModel>();
            public long? SavedPolicyId;
            public List<InstallResult> SavedResults;

            public void ProcessHistoryItems(UpdateHistoryEntryModel[] historyItems)
            {
                ProcessedItems = historyItems.ToList();
            }

            public ReportingData GetDataToReport()
            {
                return new ReportingData();
            }

            public void SaveInstallationsToReport(long? policyId, DateTime start, DateTime end, IEnumerable<InstallResult> installResults)
            {
                SavedPolicyId = policyId;
                SavedResults = installResults.ToList();
            }

            public ICollection<InstallationDetails> GetInstallationsToReport(ICollection<InstallationDetails> updates)
            {
                return updates;
            }

            public void MarkDataAsReported(ReportingData reportingData, ICollection<InstallationDetails> installations)
            {
            }
        }

        private class ComputerDetails : IComputerDetailsService
        {
            public DateTime GetStartupTime()
            {
                return DateTime.Now.AddDays(-2);
            }
        }
    }
}

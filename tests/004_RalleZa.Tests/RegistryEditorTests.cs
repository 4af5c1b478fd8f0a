using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Threading;
using Microsoft.Win32;
using Newtonsoft.Json;
using RalleZa.Types;
using RalleZa.Types.SystemRegistry;
using RalleZa.Types.SystemRegistry.Actions;
using RalleZa.Types.SystemRegistry.ImportExport;
using RalleZa.Types.SystemRegistry.Search;
using Xunit;

namespace RalleZa.Agent.Tests
{
    /// <summary>
    /// The registry editor's handlers as the agent builds them (one RegistryUtilities, one lock, one
    /// result handler), on Mono's file-backed registry with the machine hive in a temporary folder
    /// (MONO_REGISTRY_PATH). Each request is the server's argument list: the request id, then its
    /// JSON or its fields.
    /// </summary>
    [Collection("registry")]
    public sealed class RegistryEditorTests : IDisposable
    {
        private static readonly string MachineStore = Path.Combine(Path.GetTempPath(), "rz-registry-" + Guid.NewGuid().ToString("N"));
        private readonly string keyName = "RzTest" + Guid.NewGuid().ToString("N");
        private readonly RecordingResults results = new RecordingResults();
        private readonly RegistryUtilities utilities = new RegistryUtilities();
        private readonly ReaderWriterLockGuard registryLock = new ReaderWriterLockGuard();

        static RegistryEditorTests()
        {
            UseTemporaryMachineStore();
        }

        /// <summary>
        /// Points Mono's machine hive at a temporary folder; it must run before the registry is
        /// first used in the test run.
        /// </summary>
        internal static void UseTemporaryMachineStore()
        {
            if (Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH") == null)
            {
                Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", MachineStore);
            }
        }

        private string KeyPath => @"HKEY_LOCAL_MACHINE\SOFTWARE\" + keyName;

        public void Dispose()
        {
            Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\" + keyName, false);
        }

        [Fact]
        public void EditsCreateRenameAndDeleteKeysAndValues()
        {
            var handler = new RegistryActionHandler(utilities, results, registryLock);

            Assert.Equal(RegistryError.OK, Act(handler, new { Action = "KeyCreate", KeyPath = KeyPath + @"\Old\Child" }));
            Assert.Equal(RegistryError.OK, Act(handler, new { Action = "ValueCreate", KeyPath = KeyPath + @"\Old", ValueName = "Count", Type = RegistryValueKind.DWord, Data = "4294967295" }));
            Assert.Equal(RegistryError.OK, Act(handler, new { Action = "ValueCreate", KeyPath = KeyPath + @"\Old", ValueName = "Blob", Type = RegistryValueKind.Binary, Data = "0AFF" }));
            Assert.Equal(RegistryError.RewritingRejected, Act(handler, new { Action = "ValueCreate", KeyPath = KeyPath + @"\Old", ValueName = "Count", Type = RegistryValueKind.String, Data = "x" }));
            Assert.Equal(RegistryError.OK, Act(handler, new { Action = "ValueEdit", KeyPath = KeyPath + @"\Old", ValueName = "Count", ValueNewName = "Total", Data = "7" }));
            Assert.Equal(RegistryError.OK, Act(handler, new { Action = "KeyRename", KeyPath = KeyPath + @"\Old", KeyNewName = "New" }));

            using (var key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\" + keyName + @"\New"))
            {
                Assert.Null(Registry.LocalMachine.OpenSubKey(@"SOFTWARE\" + keyName + @"\Old"));
                Assert.Equal("child", key.GetSubKeyNames().Single(), StringComparer.OrdinalIgnoreCase);
                Assert.Equal(7, key.GetValue("Total"));
                Assert.Null(key.GetValue("Count"));
                Assert.Equal(RegistryValueKind.DWord, key.GetValueKind("Total"));
                Assert.Equal(new byte[] { 0x0A, 0xFF }, key.GetValue("Blob"));
            }

            Assert.Equal(RegistryError.OK, Act(handler, new { Action = "ValueDelete", KeyPath = KeyPath + @"\New", ValueName = "Total" }));
            Assert.Equal(RegistryError.OK, Act(handler, new { Action = "KeyDelete", KeyPath = KeyPath + @"\New" }));
            Assert.Null(Registry.LocalMachine.OpenSubKey(@"SOFTWARE\" + keyName + @"\New"));
        }

        [Fact]
        public void EditsOfMissingOrMalformedKeysAreRefused()
        {
            var handler = new RegistryActionHandler(utilities, results, registryLock);

            Assert.Equal(RegistryError.NotFound, Act(handler, new { Action = "KeyDelete", KeyPath = KeyPath + @"\Missing" }));
            Assert.Equal(RegistryError.NotFound, Act(handler, new { Action = "ValueEdit", KeyPath = @"HKEY_LOCAL_MACHINE\SOFTWARE", ValueName = keyName, Data = "1" }));
            Assert.Equal(RegistryError.NotFound, Act(handler, new { Action = "KeyCreate", KeyPath = @"SOFTWARE\" + keyName }));
            Assert.Equal(RegistryError.NotSupported, Act(handler, new { Action = "KeyMove", KeyPath = KeyPath }));
        }

        [Fact]
        public void BrowsingTheRootListsEveryHive()
        {
            var reader = new RegistryReader(utilities, results, registryLock);

            reader.ReadKeyInBackground(Arguments("read-1", "Computer", false, true, true, 10, 0));
            RegistryReadResult read = (RegistryReadResult)results.Take("read-1");

            Assert.Equal(RegistryError.NoError, read.Key.ErrorCode);
            Assert.Equal(5, read.Key.Subkeys.Count);
            Assert.Contains(read.Key.Subkeys, hive => hive.HasSubkeys);
            Assert.All(read.Key.Subkeys, hive => Assert.Equal(RegistryError.NoError, hive.ErrorCode));
            Assert.All(read.Key.Subkeys, hive => Assert.StartsWith(@"Computer\", hive.KeyPath));

            reader.ReadKeyInBackground(Arguments("read-2", KeyPath, false, true, true, 10, 0));
            Assert.Equal(RegistryError.KeyNotFound, ((RegistryReadResult)results.Take("read-2")).Key.ErrorCode);
        }

        [Fact]
        public void SearchFindsKeysValueNamesAndValueData()
        {
            using (var key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\" + keyName + @"\Inner\NeedleKey"))
            {
                key.SetValue("NeedleName", "plain");
                key.SetValue("Other", "has the needle inside");
                key.SetValue("Number", 5, RegistryValueKind.DWord);
            }
            var searcher = new RegistrySearcher(utilities, results, registryLock, 100);

            searcher.SearchInBackground(Arguments("search-1", JsonConvert.SerializeObject(new RegistrySearchRequest
            {
                RootKeyPath = RegistryConstants.AllRootKeys, SearchTerm = "needle", SearchInKeys = true, SearchInValueNames = true, SearchInValueData = true
            })));
            RegistrySearchResult found = (RegistrySearchResult)results.Take("search-1");

            string keyFound = @"Computer\HKEY_LOCAL_MACHINE\SOFTWARE\" + keyName + @"\Inner\NeedleKey";
            Assert.Equal(RegistryError.OK, found.ErrorCode);
            Assert.Equal(new[] { keyFound + "|", keyFound + "|NeedleName", keyFound + "|Other" },
                found.Matches.Select(match => match.KeyPath + "|" + match.ValueName).OrderBy(text => text, StringComparer.Ordinal), StringComparer.OrdinalIgnoreCase);

            searcher.SearchInBackground(Arguments("search-2", JsonConvert.SerializeObject(new RegistrySearchRequest
            {
                RootKeyPath = RegistryConstants.AllRootKeys, SearchTerm = keyName + "-absent", SearchInKeys = true
            })));
            Assert.Empty(((RegistrySearchResult)results.Take("search-2")).Matches);
        }

        private RegistryError Act(RegistryActionHandler handler, object action)
        {
            string id = Guid.NewGuid().ToString();
            handler.RunInBackground(Arguments(id, JsonConvert.SerializeObject(action)));
            return ((RegistryActionResult)results.Take(id)).ErrorCode;
        }

        private static string Arguments(params object[] values)
        {
            return CommandSettings.EncodeArguments(values);
        }

        /// <summary>
        /// Stands for the result forwarder: keeps each result under its request id.
        /// </summary>
        private sealed class RecordingResults : IRegistryResultHandler
        {
            private readonly ConcurrentDictionary<string, object> received = new ConcurrentDictionary<string, object>();

            public object Take(string requestId)
            {
                object result;
                var waited = System.Diagnostics.Stopwatch.StartNew();
                while (!received.TryRemove(requestId, out result))
                {
                    Assert.True(waited.Elapsed < TimeSpan.FromSeconds(30), "no result for " + requestId);
                    Thread.Sleep(10);
                }
                return result;
            }

            public void OnReadResult(string requestId, RegistryReadResult result) => received[requestId] = result;

            public void OnActionResult(string requestId, RegistryActionResult result) => received[requestId] = result;

            public void OnSearchResult(string requestId, RegistrySearchResult result) => received[requestId] = result;

            public void OnImportResult(string requestId, RegistryImportResult result) => received[requestId] = result;

            public void OnExportResult(string requestId, RegistryExportResult result) => received[requestId] = result;
        }
    }
}

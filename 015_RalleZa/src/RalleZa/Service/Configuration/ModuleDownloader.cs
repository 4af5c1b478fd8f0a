using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Threading;
using Task = System.Threading.Tasks.Task;
using RalleZa.Types;

namespace RalleZa.Service.Configuration
{
    /// <summary>
    /// Installs the optional modules that the server offers: it asks the server which modules and
    /// versions it offers, downloads a module's package from the address the server gives, unpacks
    /// it into the module's folder and keeps the installed modules and their versions in the list
    /// that its configuration reads and writes (the runtime settings).
    /// </summary>
    public sealed class ModuleDownloader : IDisposable
    {
        public delegate void Progress(string message);

        public delegate void InstallProgressChanged(string step, int progress);

        public delegate void InstallComplete(ServerModuleType type);

        public delegate void InstallFail(ServerModuleType type, Exception error);

        /// <summary>What the downloader is doing, as lines for a log.</summary>
        public event Progress OnProgress;

        /// <summary>The step of an install and its progress, 0 to 100.</summary>
        public event InstallProgressChanged OnInstallProgressChanged;

        public event InstallComplete OnInstallComplete;

        public event InstallFail OnInstallFail;

        private readonly object sync = new object();
        private readonly CancellationTokenSource disposed = new CancellationTokenSource();
        private readonly HashSet<string> installing = new HashSet<string>();
        private readonly Dictionary<string, bool> moduleStates = new Dictionary<string, bool>();
        private readonly Dictionary<int, Tuple<ServerModuleInfo, DateTime>> onDemandInfos = new Dictionary<int, Tuple<ServerModuleInfo, DateTime>>();
        private ICollection<InstalledServerModule> installedModules;
        private DateTime installedModulesReadAt;
        private List<ServerModuleInfo> serverModules;
        private DateTime serverModulesReadAt;

        public ModuleDownloader(ModuleDownloaderConfiguration configuration)
        {
            Configuration = configuration ?? throw new ArgumentNullException(nameof(configuration));
        }

        public ModuleDownloaderConfiguration Configuration { get; }

        /// <summary>
        /// True once the versions the server offers are known: at once when the server is asked for
        /// one module at a time, else after the first UpdateAvailableServerModuleVersions that got
        /// the list.
        /// </summary>
        public bool Initialized
        {
            get
            {
                lock (sync)
                {
                    return Configuration.GetServerModuleVersionOnDemand || serverModules != null;
                }
            }
        }

        /// <summary>
        /// True when the module is on the installed list and its folder is there. With
        /// checkVersion a version older than the one the server offers counts as not installed, and
        /// ServerModuleVersionsNotAvailableException tells that the server's versions could not be
        /// had. ignoreStateCache looks again instead of taking the state an earlier check found.
        /// </summary>
        public bool IsModuleInstalled(ServerModuleType type, bool checkVersion, bool ignoreStateCache)
        {
            ServerModuleConfiguration module = GetConfiguration(type);
            if (module == null)
            {
                return false;
            }

            InstalledServerModule installed;
            lock (sync)
            {
                bool fresh = ignoreStateCache || Configuration.IgnoreServerModuleStateCache;
                installed = GetInstalledModules(fresh).FirstOrDefault(m => m.Name == type.Name);
                if (fresh || !moduleStates.TryGetValue(type.Name, out bool present))
                {
                    present = installed != null && Directory.Exists(module.InstallationPath);
                    moduleStates[type.Name] = present;
                }
                if (!present)
                {
                    return false;
                }
            }

            if (!checkVersion)
            {
                return true;
            }
            ServerModuleInfo offered = GetServerModuleInfo(module);
            return offered == null || installed == null || installed.Version >= offered.Version;
        }

        /// <summary>True when the server offers the module for download, in minVersion or later when given.</summary>
        public bool IsModuleAvailable(ServerModuleType type, int? minVersion = null)
        {
            ServerModuleConfiguration module = GetConfiguration(type);
            if (module == null)
            {
                return false;
            }
            try
            {
                ServerModuleInfo offered = GetServerModuleInfo(module);
                return offered != null && !string.IsNullOrWhiteSpace(offered.DownloadUrl) && (!minVersion.HasValue || offered.Version >= minVersion.Value);
            }
            catch (ServerModuleVersionsNotAvailableException error)
            {
                Report(error.Message);
                return false;
            }
        }

        /// <summary>Where the server offers the module's package; null when that is not known.</summary>
        public string GetServerModuleDownloadURL(ServerModuleType type)
        {
            ServerModuleConfiguration module = GetConfiguration(type);
            try
            {
                return module == null ? null : GetServerModuleInfo(module)?.DownloadUrl;
            }
            catch (ServerModuleVersionsNotAvailableException)
            {
                return null;
            }
        }

        /// <summary>
        /// Starts installing the module in the background and returns whether it started (or was
        /// already being installed); the end is told by OnInstallComplete or OnInstallFail, after
        /// the module's PostInstallAction.
        /// </summary>
        public bool InstallModule(ServerModuleType type)
        {
            ServerModuleConfiguration module = GetConfiguration(type);
            if (module == null || disposed.IsCancellationRequested)
            {
                return false;
            }
            lock (sync)
            {
                if (!installing.Add(type.Name))
                {
                    return true;
                }
            }
            Task.Run(() => Install(module));
            return true;
        }

        /// <summary>Deletes the module's folder and takes it off the installed list.</summary>
        public void UninstallModule(ServerModuleType type)
        {
            ServerModuleConfiguration module = GetConfiguration(type);
            if (module == null)
            {
                return;
            }
            lock (sync)
            {
                Report("Uninstalling module " + type.Name);
                if (Directory.Exists(module.InstallationPath))
                {
                    Directory.Delete(module.InstallationPath, true);
                }
                SetInstalledModule(type, null);
            }
        }

        /// <summary>
        /// Asks the server for the modules and versions it offers, unless the last answer is younger
        /// than ServerModuleUpdateRate and force is off.
        /// </summary>
        public void UpdateAvailableServerModuleVersions(bool force)
        {
            lock (sync)
            {
                if (!force && serverModules != null && DateTime.UtcNow - serverModulesReadAt < Configuration.ServerModuleUpdateRate)
                {
                    return;
                }
            }
            if (Configuration.GetServerModulesInfoFunc == null)
            {
                return;
            }
            ServerModulesInfo offered = Configuration.GetServerModulesInfoFunc();
            if (offered == null)
            {
                return;
            }
            lock (sync)
            {
                serverModules = offered.Modules ?? new List<ServerModuleInfo>();
                serverModulesReadAt = DateTime.UtcNow;
            }
        }

        public void Dispose()
        {
            disposed.Cancel();
        }

        private ServerModuleConfiguration GetConfiguration(ServerModuleType type)
        {
            return type == null ? null : Configuration.ServerModuleConfigurations?.FirstOrDefault(c => c.Type == type);
        }

        /// <summary>The module as the server offers it, or null when the server does not offer it.</summary>
        private ServerModuleInfo GetServerModuleInfo(ServerModuleConfiguration module)
        {
            try
            {
                if (Configuration.GetServerModuleVersionOnDemand && Configuration.GetServerModuleInfoFunc != null)
                {
                    lock (sync)
                    {
                        if (onDemandInfos.TryGetValue(module.Id, out Tuple<ServerModuleInfo, DateTime> kept) && DateTime.UtcNow - kept.Item2 < Configuration.OnDemandServerModuleVersionCache)
                        {
                            return kept.Item1;
                        }
                    }
                    ServerModuleInfo info = Configuration.GetServerModuleInfoFunc(module.Id);
                    lock (sync)
                    {
                        onDemandInfos[module.Id] = Tuple.Create(info, DateTime.UtcNow);
                    }
                    return info;
                }
                UpdateAvailableServerModuleVersions(false);
            }
            catch (Exception error)
            {
                throw new ServerModuleVersionsNotAvailableException("The server's module versions could not be read: " + error.Message, error);
            }
            lock (sync)
            {
                if (serverModules == null)
                {
                    throw new ServerModuleVersionsNotAvailableException("The server's module versions are not known yet.", null);
                }
                return serverModules.FirstOrDefault(m => m != null && m.Id == module.Id);
            }
        }

        private ICollection<InstalledServerModule> GetInstalledModules(bool fresh)
        {
            if (fresh || installedModules == null || DateTime.UtcNow - installedModulesReadAt >= Configuration.InstalledServerModulesCache)
            {
                installedModules = Configuration.GetInstalledServerModules?.Invoke() ?? new List<InstalledServerModule>();
                installedModulesReadAt = DateTime.UtcNow;
            }
            return installedModules;
        }

        /// <summary>Puts the module on the installed list in a version, or takes it off with null.</summary>
        private void SetInstalledModule(ServerModuleType type, int? version)
        {
            List<InstalledServerModule> modules = GetInstalledModules(true).Where(m => m.Name != type.Name).ToList();
            if (version.HasValue)
            {
                modules.Add(new InstalledServerModule { Name = type.Name, Version = version.Value });
            }
            Configuration.SetInstalledServerModules?.Invoke(modules);
            installedModules = modules;
            installedModulesReadAt = DateTime.UtcNow;
            moduleStates.Remove(type.Name);
        }

        private void Install(ServerModuleConfiguration module)
        {
            ServerModuleType type = module.Type;
            Exception failure = null;
            string package = null;
            try
            {
                Report("Installing module " + type.Name);
                ServerModuleInfo offered = GetServerModuleInfo(module);
                if (offered == null || string.IsNullOrWhiteSpace(offered.DownloadUrl))
                {
                    throw new InvalidOperationException("The server offers no " + type.Name + " module.");
                }
                package = Download(type, offered.DownloadUrl);
                disposed.Token.ThrowIfCancellationRequested();
                ChangeProgress("Installing", 100);
                lock (sync)
                {
                    if (Directory.Exists(module.InstallationPath))
                    {
                        Directory.Delete(module.InstallationPath, true);
                    }
                    Directory.CreateDirectory(module.InstallationPath);
                    if (string.Equals(Path.GetExtension(package), ".zip", StringComparison.OrdinalIgnoreCase))
                    {
                        ZipFile.ExtractToDirectory(package, module.InstallationPath);
                    }
                    else
                    {
                        File.Copy(package, Path.Combine(module.InstallationPath, Path.GetFileName(package)));
                    }
                    SetInstalledModule(type, offered.Version);
                }
                Report("Module " + type.Name + " version " + offered.Version + " installed");
            }
            catch (Exception error)
            {
                failure = error;
                Report("Module " + type.Name + " was not installed: " + error.Message);
            }
            finally
            {
                if (package != null)
                {
                    Directory.Delete(Path.GetDirectoryName(package), true);
                }
                lock (sync)
                {
                    installing.Remove(type.Name);
                }
            }

            try
            {
                module.PostInstallAction?.Invoke(type);
            }
            catch (Exception error)
            {
                Report("The action after installing " + type.Name + " failed: " + error.Message);
            }
            if (failure == null)
            {
                OnInstallComplete?.Invoke(type);
            }
            else
            {
                OnInstallFail?.Invoke(type, failure);
            }
        }

        /// <summary>Downloads the package into a folder of its own under the temporary folder and returns its path.</summary>
        private string Download(ServerModuleType type, string url)
        {
            ChangeProgress("Downloading", 0);
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Proxy = CreateProxy();
            string folder = Path.Combine(Path.GetTempPath(), "module-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            using (WebResponse response = request.GetResponse())
            {
                string name = Path.GetFileName(response.ResponseUri.AbsolutePath);
                string package = Path.Combine(folder, string.IsNullOrEmpty(name) ? type.Name + ".zip" : name);
                long length = response.ContentLength;
                using (Stream source = response.GetResponseStream())
                using (Stream target = File.Create(package))
                {
                    var buffer = new byte[81920];
                    long done = 0;
                    int read;
                    while ((read = source.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        disposed.Token.ThrowIfCancellationRequested();
                        target.Write(buffer, 0, read);
                        done += read;
                        if (length > 0)
                        {
                            ChangeProgress("Downloading", (int)Math.Min(100, done * 100 / length));
                        }
                    }
                }
                return package;
            }
        }

        private IWebProxy CreateProxy()
        {
            if (Configuration.UseDefaultProxy)
            {
                return WebRequest.GetSystemWebProxy();
            }
            var settings = Configuration.ProxySettings;
            if (settings == null || string.IsNullOrWhiteSpace(settings.Server))
            {
                return null;
            }
            var proxy = new WebProxy(settings.Server, settings.Port);
            if (!string.IsNullOrEmpty(settings.Username))
            {
                proxy.Credentials = new NetworkCredential(settings.Username, settings.Password);
            }
            return proxy;
        }

        private void Report(string message)
        {
            OnProgress?.Invoke(message);
        }

        private void ChangeProgress(string step, int progress)
        {
            OnInstallProgressChanged?.Invoke(step, progress);
        }
    }
}

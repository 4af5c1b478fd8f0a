// Stand-in for IIS's administration API (Microsoft.Web.Administration), which only an installed IIS
// brings: a ServerManager reads the sites and application pools from IIS's configuration file,
// %windir%\System32\inetsrv\config\applicationHost.config (configuration/system.applicationHost/
// sites/site@name and applicationPools/add@name, each started unless its serverAutoStart or autoStart
// is false). The run state of each site and pool (started or stopped, and the recycles of a pool) is
// kept in runstate.xml beside that file, so that a pool started or recycled through one ServerManager
// is seen by the next, as a running IIS would show it. Only the members 015's IIS manager calls.
// A site or pool is started or stopped by its command alone (no worker processes are run).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.Web.Administration
{
    /// <summary>The run state of a site or application pool.</summary>
    public enum ObjectState
    {
        Starting = 0,
        Started = 1,
        Stopping = 2,
        Stopped = 3,
        Unknown = 4
    }

    /// <summary>This computer's IIS, as its configuration file and run state give it.</summary>
    public sealed class ServerManager : IDisposable
    {
        public ServerManager()
        {
            string windir = Environment.GetEnvironmentVariable("windir") ?? Environment.GetFolderPath(Environment.SpecialFolder.Windows);
            string configFolder = Path.Combine(windir, "System32", "inetsrv", "config");
            XElement applicationHost = XDocument.Load(Path.Combine(configFolder, "applicationHost.config")).Root.Element("system.applicationHost");
            RunState runState = new RunState(Path.Combine(configFolder, "runstate.xml"));
            Sites = new SiteCollection(Children(applicationHost, "sites", "site")
                .Select(site => new Site(runState, (string)site.Attribute("name"), (bool?)site.Attribute("serverAutoStart") ?? true)).ToList());
            ApplicationPools = new ApplicationPoolCollection(Children(applicationHost, "applicationPools", "add")
                .Select(pool => new ApplicationPool(runState, (string)pool.Attribute("name"), (bool?)pool.Attribute("autoStart") ?? true)).ToList());
        }

        public SiteCollection Sites { get; }

        public ApplicationPoolCollection ApplicationPools { get; }

        public void Dispose()
        {
        }

        private static IEnumerable<XElement> Children(XElement applicationHost, string section, string element)
        {
            return applicationHost?.Element(section)?.Elements(element) ?? Enumerable.Empty<XElement>();
        }
    }

    public sealed class SiteCollection : IEnumerable<Site>
    {
        private readonly List<Site> sites;

        internal SiteCollection(List<Site> sites)
        {
            this.sites = sites;
        }

        /// <summary>The site of that name (IIS names are not case-sensitive), null when there is none.</summary>
        public Site this[string name]
        {
            get { return sites.Find(site => string.Equals(site.Name, name, StringComparison.OrdinalIgnoreCase)); }
        }

        public IEnumerator<Site> GetEnumerator()
        {
            return sites.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public sealed class ApplicationPoolCollection : IEnumerable<ApplicationPool>
    {
        private readonly List<ApplicationPool> pools;

        internal ApplicationPoolCollection(List<ApplicationPool> pools)
        {
            this.pools = pools;
        }

        /// <summary>The pool of that name (IIS names are not case-sensitive), null when there is none.</summary>
        public ApplicationPool this[string name]
        {
            get { return pools.Find(pool => string.Equals(pool.Name, name, StringComparison.OrdinalIgnoreCase)); }
        }

        public IEnumerator<ApplicationPool> GetEnumerator()
        {
            return pools.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public sealed class Site
    {
        private readonly RunState runState;
        private readonly bool autoStart;

        internal Site(RunState runState, string name, bool autoStart)
        {
            this.runState = runState;
            this.autoStart = autoStart;
            Name = name;
        }

        public string Name { get; }

        public ObjectState State
        {
            get { return runState.Get("site", Name, autoStart); }
        }

        public ObjectState Start()
        {
            return runState.Apply("site", Name, autoStart, entry => entry.SetAttributeValue("state", ObjectState.Started));
        }

        public ObjectState Stop()
        {
            return runState.Apply("site", Name, autoStart, entry => entry.SetAttributeValue("state", ObjectState.Stopped));
        }
    }

    public sealed class ApplicationPool
    {
        private readonly RunState runState;
        private readonly bool autoStart;

        internal ApplicationPool(RunState runState, string name, bool autoStart)
        {
            this.runState = runState;
            this.autoStart = autoStart;
            Name = name;
        }

        public string Name { get; }

        public ObjectState State
        {
            get { return runState.Get("applicationPool", Name, autoStart); }
        }

        public ObjectState Start()
        {
            return runState.Apply("applicationPool", Name, autoStart, entry => entry.SetAttributeValue("state", ObjectState.Started));
        }

        public ObjectState Stop()
        {
            return runState.Apply("applicationPool", Name, autoStart, entry => entry.SetAttributeValue("state", ObjectState.Stopped));
        }

        /// <summary>Replaces the pool's worker process; a stopped pool has none to replace.</summary>
        public ObjectState Recycle()
        {
            return runState.Apply("applicationPool", Name, autoStart, entry =>
            {
                if (RunState.StateOf(entry) != ObjectState.Started)
                {
                    throw new InvalidOperationException("The application pool " + Name + " is not started and cannot be recycled.");
                }
                entry.SetAttributeValue("recycles", ((int?)entry.Attribute("recycles") ?? 0) + 1);
            });
        }
    }

    /// <summary>The run states kept beside the configuration file: runState/site|applicationPool@name, @state, @recycles.</summary>
    internal sealed class RunState
    {
        private static readonly object FileLock = new object();
        private readonly string path;
        private XElement states;

        internal RunState(string path)
        {
            this.path = path;
            lock (FileLock)
            {
                states = Load();
            }
        }

        internal static ObjectState StateOf(XElement entry)
        {
            return (ObjectState)Enum.Parse(typeof(ObjectState), (string)entry.Attribute("state"));
        }

        internal ObjectState Get(string kind, string name, bool autoStart)
        {
            XElement entry = Find(kind, name);
            return entry != null ? StateOf(entry) : autoStart ? ObjectState.Started : ObjectState.Stopped;
        }

        /// <summary>Carries out a command on one object's entry, as the file holds it now, and writes the file back.</summary>
        internal ObjectState Apply(string kind, string name, bool autoStart, Action<XElement> command)
        {
            lock (FileLock)
            {
                states = Load();
                XElement entry = Find(kind, name);
                if (entry == null)
                {
                    entry = new XElement(kind, new XAttribute("name", name), new XAttribute("state", autoStart ? ObjectState.Started : ObjectState.Stopped));
                    states.Add(entry);
                }
                command(entry);
                states.Save(path);
                return StateOf(entry);
            }
        }

        private XElement Load()
        {
            return File.Exists(path) ? XElement.Load(path) : new XElement("runState");
        }

        private XElement Find(string kind, string name)
        {
            return states.Elements(kind).FirstOrDefault(entry => string.Equals((string)entry.Attribute("name"), name, StringComparison.OrdinalIgnoreCase));
        }
    }
}

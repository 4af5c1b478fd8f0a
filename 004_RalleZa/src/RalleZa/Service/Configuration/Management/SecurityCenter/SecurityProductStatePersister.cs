using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using RalleZa.Types;

namespace RalleZa.Service.Configuration.Management.SecurityCenter
{
    /// <summary>
    /// Keeps, across starts, since when each product has been in a bad state and whether that was
    /// notified, one line per state in SecurityProductStates.txt beside the program.
    /// </summary>
    public sealed class SecurityProductStatePersister
    {
        private readonly string path = Path.Combine(RuntimeSettings.StartPath, "SecurityProductStates.txt");

        public Dictionary<string, SecurityProductState> Load()
        {
            var states = new Dictionary<string, SecurityProductState>();
            try
            {
                if (File.Exists(path))
                {
                    foreach (var fields in File.ReadAllLines(path).Select(l => l.Split('\t')).Where(f => f.Length == 3))
                    {
                        states[fields[0]] = new SecurityProductState { Since = new DateTime(long.Parse(fields[1]), DateTimeKind.Utc), Notified = fields[2] == "1" };
                    }
                }
            }
            catch (Exception ex)
            {
                TraceLog.Trace("SecurityCenter", ex);
            }

            return states;
        }

        public void Save(Dictionary<string, SecurityProductState> states)
        {
            try
            {
                File.WriteAllLines(path, states.Select(s => s.Key + "\t" + s.Value.Since.Ticks + "\t" + (s.Value.Notified ? "1" : "0")));
            }
            catch (Exception ex)
            {
                TraceLog.Trace("SecurityCenter", ex);
            }
        }
    }

    public sealed class SecurityProductState
    {
        public DateTime Since { get; set; }

        public bool Notified { get; set; }
    }
}

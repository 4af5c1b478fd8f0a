using System;
using System.Collections.Generic;
using System.Diagnostics;
using RalleZa.Types;

namespace RalleZa.Service.Configuration
{
    /// <summary>
    /// Reads performance counters, each opened once on first use; counters added with history keep
    /// their last readings. A counter that cannot be read gives -1.
    /// </summary>
    public sealed class CountersReader
    {
        private const int HistoryLength = 60;

        private readonly object sync = new object();
        private readonly Dictionary<string, PerformanceCounter> counters = new Dictionary<string, PerformanceCounter>();
        private readonly Dictionary<string, List<float>> histories = new Dictionary<string, List<float>>();

        public void AddCounter(Counter counter)
        {
            AddCounter(counter.CategoryName, counter.InstanceName, counter.Name, counter.HasHistory);
        }

        public void AddCounter(string category, string instance, string name, bool keepHistory)
        {
            string key = GetKey(category, instance, name);
            lock (sync)
            {
                if (!counters.ContainsKey(key))
                {
                    counters[key] = Open(category, instance, name);
                }
                if (keepHistory && !histories.ContainsKey(key))
                {
                    histories[key] = new List<float>();
                }
            }
        }

        public bool HasCounter(Counter counter)
        {
            lock (sync)
            {
                return counters.ContainsKey(GetKey(counter.CategoryName, counter.InstanceName, counter.Name));
            }
        }

        public float GetCounterValue(Counter counter)
        {
            return GetCounterValue(counter.CategoryName, counter.InstanceName, counter.Name);
        }

        /// <summary>The counter's next value; -1 when it was not added or cannot be read.</summary>
        public float GetCounterValue(string category, string instance, string name)
        {
            string key = GetKey(category, instance, name);
            lock (sync)
            {
                if (!counters.TryGetValue(key, out PerformanceCounter counter) || counter == null)
                {
                    return -1;
                }
                float value;
                try
                {
                    value = counter.NextValue();
                }
                catch (Exception e) when (e is InvalidOperationException || e is UnauthorizedAccessException || e is System.ComponentModel.Win32Exception || e is PlatformNotSupportedException)
                {
                    return -1;
                }
                if (histories.TryGetValue(key, out List<float> history))
                {
                    history.Add(value);
                    if (history.Count > HistoryLength)
                    {
                        history.RemoveAt(0);
                    }
                }
                return value;
            }
        }

        /// <summary>The kept readings, oldest first; empty for a counter without history.</summary>
        public List<float> GetCounterHistory(string category, string instance, string name)
        {
            lock (sync)
            {
                return histories.TryGetValue(GetKey(category, instance, name), out List<float> history) ? new List<float>(history) : new List<float>();
            }
        }

        private static PerformanceCounter Open(string category, string instance, string name)
        {
            try
            {
                return new PerformanceCounter(category, name, instance ?? string.Empty, true);
            }
            catch (Exception e) when (e is InvalidOperationException || e is ArgumentException || e is UnauthorizedAccessException || e is System.ComponentModel.Win32Exception || e is PlatformNotSupportedException)
            {
                return null;
            }
        }

        private static string GetKey(string category, string instance, string name)
        {
            return category + "\\" + instance + "\\" + name;
        }
    }
}

using ELLEDEX.Framework.Common;
using System;
using System.Collections.Generic;
using System.Timers;

namespace ELLEDEX.Framework.Utils.Cache
{
    /// <summary>
    /// Contains some statistics about the Cache usage
    /// </summary>
    public class CacheStatistics
    {
        #region Internal classes

        /// <summary>
        /// A specific class used to count the number of same operations
        /// </summary>
        public class OperationCount
        {
            public string Key;
            public int Count;
            public OperationCount() { }
            /// <summary>
            /// Checks the equality of two instances of the OperationCount class
            /// </summary>
            /// <param name="obj">OperationCount instance to compare for the equality</param>
            /// <returns></returns>
            public override bool Equals(object obj)
            {
                OperationCount op = obj as OperationCount;

                if (op == null)
                    return false;

                // Keys compare case-insensitively, and a null Key throws here. GetHashCode stays
                // reference-based, so hashed collections will not treat equal instances as the
                // same.
                return this.Key.Equals(op.Key, StringComparison.InvariantCultureIgnoreCase);
            }

            /// <summary>
            /// Gets the hashcode of the current instance
            /// </summary>
            /// <returns></returns>
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }
        }

        #endregion

        #region Fields

        /// <summary>
        /// System.Timers fires on a thread-pool thread, and nothing here ever stops or disposes it,
        /// so the instance keeps sampling for as long as it lives.
        /// </summary>
        Timer samplingTimer;

        string description;
        DateTime? startDateTime;

        /// <summary>
        /// These counters are updated without locks or Interlocked, so increments from concurrent
        /// threads can be lost.
        /// </summary>
        long calls;
        long callsSinceLastSample;
        long callsPerSample;
        long maxCallsPerSample;

        long hits;
        long misses;

        long? count;

        long failedSets;

        /// <summary>
        /// Indicates if the instance supports the statistics on calls per second
        /// </summary>
        readonly bool supportCallsSampling;
        readonly bool supportOperationStatistics;

        /// <summary>
        /// Keys are "OPERATION#key" and values are boxed int counts. This is only created when
        /// supportOperationStatistics is true.
        /// </summary>
        ConcurrentList<string, object> operations;

        #endregion

        /// <summary>
        /// Initialize the class with a description and the option to support (or not) call sampling
        /// </summary>
        /// <param name="description">Description of the instance</param>
        /// <param name="supportCallsSampling">Indicates if the instance supports the calls per second statistics</param>
        /// <param name="supportOperationStatistics"></param>
        public CacheStatistics(string description, bool supportCallsSampling = false, bool supportOperationStatistics = false)
        {
            this.startDateTime = DateTime.UtcNow;
            this.description = description;

            this.supportCallsSampling = supportCallsSampling;
            this.supportOperationStatistics = supportOperationStatistics;

            if (supportCallsSampling)
            {
                // The 5000 ms interval is the divisor of 5 used by CallsPerSecond and
                // MaxCallsPerSecond. Change them together.
                this.samplingTimer = new Timer(5000);
                this.samplingTimer.AutoReset = true;
                this.samplingTimer.Elapsed += samplingTimer_Elapsed;
                this.samplingTimer.Start();
            }

            if (supportOperationStatistics)
            {
                this.operations = new ConcurrentList<string, object>();
            }
        }

        /// <summary>
        /// Description of the instance. Usually a description of the type of Cache measured
        /// </summary>
        public string Description
        {
            get { return this.description; }
        }

        /// <summary>
        /// DateTime of the creation of the instance of CacheStatistics, in UTC
        /// </summary>
        public DateTime? StartDateTime
        {
            get { return this.startDateTime; }
        }

        /// <summary>
        /// Description of how much time the cache is running, in the format DAY.HOURS:MINUTES:SECONDS
        /// </summary>
        public string StartedSince
        {
            get
            {
                if (!this.startDateTime.HasValue)
                    return "N/A";

                TimeSpan deltaTime = DateTime.UtcNow - this.startDateTime.Value;

                // The cast truncates to whole seconds, and the formatter only shows minutes, so
                // uptimes under one minute read like "0 days 0 hours 0 minutes".
                string daysHoursMinutes = DateTimeString.ToDayHourMinuteStringFromInt64((long)deltaTime.TotalSeconds);

                if (string.IsNullOrWhiteSpace(daysHoursMinutes))
                {
                    // Reached only when fewer than one second has elapsed, because the formatter
                    // returns empty for zero.
                    return "0 seconds";
                }
                return daysHoursMinutes;
            }
        }

        /// <summary>
        /// Number of calls made to the object
        /// </summary>
        public long Calls
        {
            get { return this.calls; }
        }

        /// <summary>
        /// Number of calls per second
        /// </summary>
        public decimal CallsPerSecond
        {
            // callsPerSample counts calls in the last 5-second window. For example, 40 calls gives
            // 8 per second. It stays 0 when sampling is off.
            get { return (decimal)this.callsPerSample / 5M; }
        }

        /// <summary>
        /// Max number of calls per second
        /// </summary>
        public decimal MaxCallsPerSecond
        {
            get { return (decimal)this.maxCallsPerSample / 5M; }
        }

        /// <summary>
        /// Number of average calls per second since the creation of the instance
        /// </summary>
        public decimal AverageCallsPerSecond
        {
            get
            {
                if (!this.startDateTime.HasValue)
                    return 0;

                TimeSpan deltaTime = DateTime.UtcNow - this.startDateTime.Value;

                long seconds = (long)deltaTime.TotalSeconds;

                if (seconds <= 0)
                    return 0;

                // For example, 900 calls after 300 seconds gives 3.
                return (decimal)this.calls / seconds;
            }
        }

        /// <summary>
        /// Number of get calls for which the key was already in the cache
        /// </summary>
        public long Hits { get { return this.hits; } }
        /// <summary>
        /// Number of get calls for which the key was NOT already in the cache
        /// </summary>
        public long Misses { get { return this.misses; } }
        /// <summary>
        /// Percentage of effectiveness of the cache in storing used data
        /// </summary>
        public decimal Effectiveness
        {
            get
            {
                long totalCalls = this.hits + this.misses;
                if (totalCalls > 0)
                {
                    // For example, 30 hits and 10 misses give 75. With no gets at all this returns
                    // 0 instead of dividing by zero.
                    return (decimal)this.hits * 100 / totalCalls;
                }
                return 0;
            }
        }
        /// <summary>
        /// Indicates the actual number of items stored in the cache
        /// </summary>
        public long? Count
        {
            get { return this.count; }
        }

        /// <summary>
        /// Indicates the number of failures when setting new items in the cache
        /// </summary>
        public long FailedSets { get { return failedSets; } }

        /// <summary>
        /// Indicates if the instance supports the calls sampling statistics
        /// </summary>
        public bool SupportDataSampling
        {
            get { return supportCallsSampling; }
        }

        /// <summary>
        /// Indicated the status of the statistic on the single operation
        /// </summary>
        public bool SupportOperationStatistics
        {
            get { return this.supportOperationStatistics; }
        }

        #region public methods

        /// <summary>
        /// Inserts in the history of the statistics that a call has been performed
        /// </summary>
        public void RecordCall()
        {
            //unlikely to happen, but who know right?
            if (this.calls == long.MaxValue)
            {
                // At long.MaxValue all sampling fields restart together, so the next sample does
                // not compute a negative delta.
                this.calls = 0;
                this.callsSinceLastSample = 0;
                this.callsPerSample = 0;
                this.maxCallsPerSample = 0;
            }

            this.calls++;
        }

        /// <summary>
        /// Record the fact that a successful "Get" has occurred
        /// </summary>
        public void RecordHit()
        {
            //unlikely to happen, but who know right?
            if (this.hits == long.MaxValue)
            {
                this.hits = 0;
            }
            this.hits++;
        }

        /// <summary>
        /// Record the fact that a get with no result (no matching key found) has occurred
        /// </summary>
        public void RecordMiss()
        {
            //unlikely to happen, but who know right?
            if (this.misses == long.MaxValue)
            {
                this.misses = 0;
            }
            this.misses++;
        }


        /// <summary>
        /// Record the fact that a failed "SET" has occurred
        /// </summary>
        public void RecordFailedSet()
        {
            //unlikely to happen, but who know right?
            if (this.failedSets == long.MaxValue)
            {
                this.failedSets = 0;
            }
            this.failedSets++;
        }

        /// <summary>
        /// Resets the status of the statistics to zero
        /// </summary>
        public void Reset()
        {
            this.calls = 0;
            this.callsSinceLastSample = 0;
            this.callsPerSample = 0;
            this.maxCallsPerSample = 0;

            this.hits = 0;
            this.misses = 0;

            this.failedSets = 0;

            if (this.operations != null)
            {
                this.operations.Clear();
            }
        }

        /// <summary>
        /// Sets the counting of the number of items in the cache
        /// </summary>
        /// <param name="count"></param>
        public void SetCount(long? count)
        {
            this.count = count;
        }

        /// <summary>
        /// Records a SET operation on the key
        /// </summary>
        /// <param name="key"></param>
        public void RecordSet(string key)
        {
            this.setOperation("SET", key);
        }

        /// <summary>
        /// Records a GET operation on the key
        /// </summary>
        /// <param name="key"></param>
        public void RecordGet(string key)
        {
            this.setOperation("GET", key);
        }
        /// <summary>
        /// Records a CONTAINS operation on the key
        /// </summary>
        /// <param name="key"></param>
        public void RecordContains(string key)
        {
            this.setOperation("CONTAINS", key);
        }
        /// <summary>
        /// Records an EVICT operation on the key
        /// </summary>
        /// <param name="key"></param>
        public void RecordEvict(string key)
        {
            this.setOperation("EVICT", key);
        }

        /// <summary>
        /// Returns the 200 most used keys, in order of usage
        /// </summary>
        /// <returns></returns>
        public List<OperationCount> GetTopOperations()
        {
            if (!this.supportOperationStatistics || this.operations == null)
                return null;

            List<OperationCount> topKeys = new List<OperationCount>();

            int maxCount = 0;

            List<string> keys = this.operations.GetKeys();

            foreach (string key in keys)
            {
                // Each value is read through GetValueSafely. A null result, which may mean the key
                // was removed after GetKeys, is skipped.
                int? value = (int?)this.operations.GetValueSafely(key);
                if (value.HasValue && value.Value > maxCount)
                    maxCount = value.Value;
            }

            int desiredResults = 200;

            // This scans every key once per count level from the highest down, so it runs in max
            // count times key count. The list comes out sorted by descending count. Because the
            // check allows desiredResults to reach 0, up to 201 entries can be returned, and a
            // level is never cut short.
            while (maxCount > 0 && desiredResults >= 0)
            {
                foreach (string key in keys)
                {
                    int? value = (int?)this.operations.GetValueSafely(key);

                    if (!value.HasValue)
                        continue;

                    if (value.Value >= maxCount)
                    {
                        // The Count recorded is the current level. Each key gets added at the
                        // first level its count reaches, which equals its real count.
                        OperationCount op = new OperationCount() { Key = key, Count = maxCount };
                        // Contains uses OperationCount.Equals, a case-insensitive key comparison,
                        // so keys differing only in case are merged at the higher count.
                        if (!topKeys.Contains(op))
                        {
                            topKeys.Add(op);
                            desiredResults--;
                        }
                    }
                }

                maxCount--;
            }

            return topKeys;
        }

        private void setOperation(string operation, string key)
        {
            // Blank keys are ignored. The operation name and key are joined with "#", so "GET"
            // plus "a#b" and a key containing "#" may share a counter.
            if (this.supportOperationStatistics && this.operations != null && !string.IsNullOrWhiteSpace(key))
            {
                int? count = null;

                if (this.operations.ContainsKey(operation + "#" + key))
                {
                    count = (int?)this.operations.GetValueSafely(operation + "#" + key);
                    // The key vanished or held a non-int between the two reads, so the update is
                    // dropped rather than restarting at 1.
                    if (!count.HasValue)
                        return;
                }

                if (count.HasValue)
                {
                    count = count.Value + 1;
                }
                else
                {
                    count = 1;
                }

                // This read, increment and write is not atomic, so two threads recording the same
                // key can lose one increment.
                this.operations[operation + "#" + key] = count;
            }
        }

        #endregion

        #region Sampling Thread

        void samplingTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                // calls is read once per tick. Any delta is measured against the previous tick's
                // snapshot.
                this.callsPerSample = this.calls - this.callsSinceLastSample;
                if (this.callsPerSample > this.maxCallsPerSample)
                    this.maxCallsPerSample = this.callsPerSample;
                this.callsSinceLastSample = this.calls;
            }
            catch { }
        }

        #endregion
    }
}

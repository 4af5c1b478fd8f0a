using System;
using System.Collections.Generic;
using System.Timers;
using Timer = System.Timers.Timer;
using ELLEDEX.Framework.Common;

namespace ELLEDEX.Framework.Utils
{
    /// <summary>
    /// Class that identifies if requests made to the server are valid.  This can be
    /// used for throttling requests and processing their impact on the server
    /// </summary>
    public class RequestAnalyzer : IDisposable
    {
        #region Public Types

        /// <summary>
        /// Handler signature for a refused request: this analyzer's name, the first rule that was
        /// broken, the key, and the IP address the caller passed in, which may be null.
        /// </summary>
        public delegate void InvalidRequestDelegate(string name, RequestRule rule, string key, string ipAddress);

        /// <summary>
        /// Class that denotes a rule for processing requests (i.e. a number of requests
        /// in a specified number of seconds.)
        /// </summary>
        public class RequestRule
        {
            public int RequestIntervalInSeconds;
            public int MaxRequestsPerInterval;
            /// <summary>
            /// Both values must be at least 1, otherwise the constructor throws.
            /// </summary>
            public RequestRule(int requestIntervalInSeconds, int maxRequestsPerInterval)
            {
                if (requestIntervalInSeconds < 1)
                    throw new Exception("Request interval in seconds cannot be less than 1.");

                if (maxRequestsPerInterval < 1)
                    throw new Exception("Maximum requests per interval cannot be less than 1.");

                // Set the vars
                this.RequestIntervalInSeconds = requestIntervalInSeconds;
                this.MaxRequestsPerInterval = maxRequestsPerInterval;
            }

            public override string ToString()
            {
                // Example: (60, 1) gives "Max 1 request every 60 seconds". The plural "s" is added
                // only when the value is not 1.
                return "Max " + this.MaxRequestsPerInterval.ToString() + " request" + (this.MaxRequestsPerInterval == 1 ? string.Empty : "s") +
                    " every " + this.RequestIntervalInSeconds.ToString() + " second" + (this.RequestIntervalInSeconds == 1 ? string.Empty : "s");
            }
        }

        /// <summary>
        /// Class that represents the recording of one (or more) requests for a specific key
        /// </summary>
        public class RequestData
        {
            /// <summary>
            /// Local timestamps of recorded requests. This list is also the lock object that
            /// IsValidRequest takes while counting.
            /// </summary>
            private List<DateTime> _requests = new List<DateTime>();

            public RequestData()
            {
            }

            public List<DateTime> Requests
            {
                get { return _requests; }
            }

            /// <summary>
            /// Record a request
            /// </summary>
            /// <param name="maxIntervalSeconds"></param>
            public void Record(int maxIntervalSeconds)
            {
                // Adding and pruning happen under one lock. CleanUp takes the same lock again, and
                // Monitor locks are reentrant, so this does not deadlock.
                lock (_requests)
                {
                    // Record this request
                    _requests.Add(DateTime.Now);

                    // Clean up outdated requests
                    this.CleanUp(maxIntervalSeconds);
                }
            }

            /// <summary>
            /// Clean up any outdated request entries
            /// </summary>
            /// <param name="maxIntervalSeconds"></param>
            public void CleanUp(int maxIntervalSeconds)
            {
                // Any exception is swallowed, so a failed pass only leaves outdated entries for
                // the next pass.
                try
                {
                    lock (_requests)
                    {
                        // get a list of dates to remove
                        List<DateTime> removeDates = new List<DateTime>();

                        foreach (DateTime requestDate in _requests)
                        {
                            // An entry is dropped once it is strictly older than the horizon. With
                            // 60, an entry 60.5 s old goes and one 59 s old stays. Removals are
                            // collected first because changing a list inside its own foreach
                            // throws.
                            if ((DateTime.Now - requestDate).TotalMilliseconds > maxIntervalSeconds * 1000)
                                removeDates.Add(requestDate);
                        }

                        // remove any outdated requests
                        foreach (DateTime removeDate in removeDates)
                            _requests.Remove(removeDate);
                    }
                }
                catch { }
            }
        }

        #endregion

        #region Variables

        private string _name;
        private List<RequestRule> _rules;
        private Timer _timer;
        private int _maxIntervalSeconds;
        private InvalidRequestDelegate _invalid;
        /// <summary>
        /// Request history per key.
        /// </summary>
        private ConcurrentList<string, RequestData> _requests = new ConcurrentList<string, RequestData>();
        /// <summary>
        /// Makes the check and the record in RecordRequest one step, so two callers cannot both
        /// pass for the last free slot. IsValidRequest on its own does not take this lock.
        /// </summary>
        private readonly object _recordLock = new object();

        #endregion

        #region Constructor

        /// <summary>
        /// Single-rule form. The name must not be blank. The upkeep timer never fires sooner than
        /// 60 s, so _maxIntervalSeconds is set well before the first sweep.
        /// </summary>
        public RequestAnalyzer(string name, int requestIntervalInSeconds, int maxRequestsPerInterval, bool autoCleanUp = true)
        {
            if (name == null || name.Trim().Length == 0)
                throw new Exception("Invalid name.");

            _name = name;

            _rules = new List<RequestRule>();

            _rules.Add(new RequestRule(requestIntervalInSeconds, maxRequestsPerInterval));

            // set up upkeep timer
            if (autoCleanUp)
                SetupUpkeepTimer();

            _maxIntervalSeconds = GetMaxIntervalSeconds();
        }

        /// <summary>
        /// The list is kept by reference, but _maxIntervalSeconds is computed only once, here. An
        /// empty list starts no timer and sets no limit, so every non-blank key is valid.
        /// </summary>
        public RequestAnalyzer(string name, List<RequestRule> rules, bool autoCleanUp = true)
        {
            if (name == null || name.Trim().Length == 0)
                throw new Exception("Invalid name.");

            if (rules == null)
                throw new Exception("Request rules are required.");

            _name = name;

            _rules = rules;

            // set up upkeep timer
            if (autoCleanUp)
                SetupUpkeepTimer();

            _maxIntervalSeconds = GetMaxIntervalSeconds();
        }

        #endregion

        #region Events

        /// <summary>
        /// Lock-free add and remove: the swap is retried until no other thread replaced the handler
        /// in between.
        /// </summary>
        public event InvalidRequestDelegate OnInvalidRequest
        {
            add
            {
                InvalidRequestDelegate origHandler = _invalid;
                InvalidRequestDelegate newHandler;
                do
                {
                    newHandler = origHandler;
                    InvalidRequestDelegate x = (InvalidRequestDelegate)Delegate.Combine(newHandler, value);
                    origHandler = System.Threading.Interlocked.CompareExchange(ref _invalid, x, newHandler);
                } while (origHandler != newHandler);
            }
            remove
            {
                InvalidRequestDelegate origHandler = _invalid;
                InvalidRequestDelegate newHandler;
                do
                {
                    newHandler = origHandler;
                    InvalidRequestDelegate x = (InvalidRequestDelegate)Delegate.Remove(newHandler, value);
                    origHandler = System.Threading.Interlocked.CompareExchange(ref _invalid, x, newHandler);
                } while (origHandler != newHandler);
            }
        }
        #endregion
        #region Properties

        public string Name
        {
            get { return _name; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns true if the provided request identifier (key) is a valid request according to the 
        /// settings for this request analyzer
        /// </summary>
        /// <param name="key"></param>
        /// <param name="fireEventIfInvalid"></param>
        /// <param name="ipAddress"></param>
        /// <returns></returns>
        public bool IsValidRequest(string key, bool fireEventIfInvalid = false, string ipAddress = null)
        {
            // if this request isn't defined, it's not valid
            if (string.IsNullOrWhiteSpace(key))
                return false;

            // A key that has never been recorded has no history, so it passes every rule.
            if (!_requests.ContainsKey(key))
                return true;

            // Go through each rule and see if it's still processing as valid
            RequestData requestData = _requests[key];

            lock (requestData.Requests)
            {
                // Rules are checked in list order. Only the first broken rule is reported.
                foreach (RequestRule rule in _rules)
                {
                    // get the # of requests in this rule's time period
                    int requestCount = 0;
                    
                    foreach (DateTime date in requestData.Requests)
                    {
                        // The current request is not recorded yet, hence the >= below. For a rule
                        // (10 s, 3), three requests in the last 10 s give a count of 3, so the
                        // fourth is refused.
                        if ((DateTime.Now - date).TotalMilliseconds < rule.RequestIntervalInSeconds * 1000)
                            requestCount++;
                    }

                    // if this request exceeds the rule and thus is not a valid request
                    if (requestCount >= rule.MaxRequestsPerInterval)
                    {
                        // fire event if specified
                        if (fireEventIfInvalid)
                            FireEvent(key, ipAddress, rule);

                        // stop - return false
                        return false;
                    }
                }
            }

            // valid request up until now
            return true;
        }

        /// <summary>
        /// Validates a request and records it if it's a valid request.  Returns false if the request
        /// is not valid.
        /// </summary>
        /// <param name="key"></param>
        /// <param name="ipAddress"></param>
        /// <returns></returns>
        public bool ValidateRequest(string key, string ipAddress = null)
        {
            // Always raises OnInvalidRequest when the request is refused.
            return this.RecordRequest(key, true, ipAddress);
        }

        /// <summary>
        /// Records a request with the specified identifier (key) after validation.  Returns false
        /// if the request is invalid.
        /// </summary>
        /// <param name="key"></param>
        /// <param name="fireEventIfInvalid"></param>
        /// <param name="ipAddress"></param>
        /// <returns></returns>
        public bool RecordRequest(string key, bool fireEventIfInvalid = false, string ipAddress = null)
        {
            // Check and record under one lock, so the count cannot change between them.
            lock (_recordLock)
            {
                // if this is an invalid request, return not recorded
                if (!this.IsValidRequest(key, fireEventIfInvalid, ipAddress))
                    return false;

                // record this valid request
                this.Record(key);

                return true;
            }
        }

        #endregion

        #region IDisposable Implementation

        public void Dispose()
        {
            this.Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Drops every subscriber, so later refusals raise nothing.
            _invalid = null;

            if (_timer != null)
            {
                _timer.Dispose();
                _timer = null;
            }
        }

        #endregion

        #region Private Methodss

        /// <summary>
        /// Method to clear the records associated with this key.
        /// All details on the requests will be lost afterwards.
        /// </summary>
        /// <param name="key"></param>
        public void Clear(string key)
        {
            if (string.IsNullOrWhiteSpace(key))
                return;

            // Blank or unknown keys are ignored.
            if (!_requests.ContainsKey(key))
                return;

            _requests.Remove(key);
        }

        public void CleanUp()
        {
            try
            {
                List<string> keys = null;

                // Keys are fetched under the collection's lock, and each key is then pruned
                // outside it.
                lock (_requests)
                    keys = _requests.GetKeys();

                if (keys != null)
                {
                    foreach (string key in keys)
                        CleanUp(key);
                }
            }
            catch { }
        }

        /// <summary>
        /// A new key gets its first timestamp before it is added to the collection. Existing keys
        /// have the same instance written back after recording.
        /// </summary>
        private void Record (string key)
        {
            RequestData requestData;

            if (!_requests.ContainsKey(key))
            {
                requestData = new RequestData();
                requestData.Record(_maxIntervalSeconds);
                _requests[key] = requestData;
            }
            else
            {
                requestData = _requests[key];

                lock (requestData)
                {
                    requestData.Record(_maxIntervalSeconds);
                }

                _requests[key] = requestData;
            }
        }

        private void FireEvent(string key, string ipAddress, RequestRule rule)
        {
            // A throwing subscriber is ignored, so a refusal still returns false instead of
            // propagating the exception.
            if (_invalid == null)
                return;

            try
            {
                _invalid(_name, rule, key, ipAddress);
            }
            catch { }
        }

        /// <summary>
        /// The longest rule interval is the pruning horizon, since older entries count toward no
        /// rule. It is 0 when there are no rules.
        /// </summary>
        private int GetMaxIntervalSeconds()
        {
            int maxInterval = 0;

            foreach (RequestRule rule in _rules)
            {
                if (rule.RequestIntervalInSeconds > maxInterval)
                    maxInterval = rule.RequestIntervalInSeconds;
            }

            return maxInterval;
        }

        /// <summary>
        /// Returns -1 when there are no rules, which tells SetupUpkeepTimer not to start.
        /// </summary>
        private int GetMinIntervalSeconds()
        {
            int minInterval = -1;

            foreach (RequestRule rule in _rules)
            {
                if (minInterval == -1)
                    minInterval = rule.RequestIntervalInSeconds;
                else if (rule.RequestIntervalInSeconds < minInterval)
                    minInterval = rule.RequestIntervalInSeconds;
            }

            return minInterval;
        }

        private void CleanUp(string key)
        {
            if (string.IsNullOrWhiteSpace(key))
                return;

            try
            {
                if (_requests.ContainsKey(key))
                {
                    RequestData requestData = _requests[key];
                    requestData.CleanUp(_maxIntervalSeconds);
                    _requests[key] = requestData;
                }
            }
            catch { }
        }

        private void SetupUpkeepTimer()
        {
            // get minimum interval
            int minInterval = GetMinIntervalSeconds();

            if (minInterval == -1)
                return;

            // Sweep period floor: rules of 10 s and 300 s sweep every 60 s, while rules of 120 s
            // and 300 s sweep every 120 s.
            if (minInterval < 60)
                minInterval = 60; // default to 1 minute

            // set up upkeep timer
            _timer = new Timer(minInterval * 1000);    // interval in milliseconds
            _timer.Elapsed += new ElapsedEventHandler(_timer_Elapsed);
            _timer.Enabled = true;
        }

        /// <summary>
        /// Runs on a thread-pool thread. CleanUp swallows its own exceptions.
        /// </summary>
        private void _timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            this.CleanUp();
        }

        #endregion
    }
}

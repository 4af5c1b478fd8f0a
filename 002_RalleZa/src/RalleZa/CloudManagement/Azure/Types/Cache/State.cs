using System;

namespace RalleZa.CloudManagement.Azure.Types.Cache
{
    /// <summary>
    /// State - A base Azure state class (how long something has existed, last time it was updated, etc.)
    /// </summary>
    internal abstract class State
    {
        /// <summary>
        /// Holds default(DateTime) until UpdateTimeStamp runs. Then it holds local time.
        /// </summary>
        private DateTime updatedDateTime;
        
        /// <summary>
        /// Expiration time for the specific implementation
        /// </summary>
        public virtual long ExpirationTimeInSeconds
        {
            // Zero means never expires. IsExpired returns false for any value of zero or less.
            get { return 0; }
        }

        /// <summary>
        /// Time last updated 
        /// </summary>
        /// <returns></returns>
        public DateTime GetLastUpdated()
        {
            return updatedDateTime;
        }

        /// <summary>
        /// Determines if the object instance has expired based on the type definition
        /// </summary>
        /// <returns>True if expired, false otherwise</returns>
        public bool IsExpired()
        {
            return IsExpired(ExpirationTimeInSeconds,DateTime.Now);
        }

        /// <summary>
        /// Determines if the object instance has expired based on the input parameters
        /// </summary>
        /// <returns>True if expired, false otherwise</returns>
        public bool IsExpired(long seconds)
        {
            return IsExpired(seconds,DateTime.Now);
        }

        /// <summary>
        /// Determines if the object instance has expired based on the input parameters
        /// </summary>
        /// <returns>True if expired, false otherwise</returns>
        public bool IsExpired(long seconds, DateTime comparisonDateTime)
        {
            // This guard checks the type's own ExpirationTimeInSeconds, not the seconds argument.
            // With a non-positive expiration the object never expires, whatever seconds is passed.
            if( ExpirationTimeInSeconds <= 0 ) return false;
            var ts = comparisonDateTime - updatedDateTime;
            // The comparison is strictly greater. With 5 seconds and an update at time t, the
            // entry is still fresh at t+5s and expired at t+5.001s.
            return ts.TotalSeconds > seconds;
        }

        /// <summary>
        /// Update the object instance time stamp
        /// </summary>
        public void UpdateTimeStamp()
        {
            // Local time, matching the DateTime.Now used by the IsExpired overloads. Both sides
            // must use the same clock kind.
            updatedDateTime = DateTime.Now;
        }
    }
}

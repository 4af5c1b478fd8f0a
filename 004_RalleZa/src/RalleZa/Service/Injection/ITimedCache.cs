/*
 * Timestamped cache that reports expiry and can be refreshed or cleared.
 */
namespace RalleZa.Service.Injection
{
    using System;

    internal interface ITimedCache
    {
        bool IsExpired();

        DateTime GetTimestamp();

        void Refresh();

        void Clear();
    }
}

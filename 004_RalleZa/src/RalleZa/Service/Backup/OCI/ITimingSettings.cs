/*
 * Named timing settings that give an interval and a timeout.
 */
namespace RalleZa.Service.Backup.OCI
{
    using System;
    
    internal interface ITimingSettings
    {
        string GetName();
        
        TimeSpan GetInterval();

        TimeSpan GetTimeout();
    }
}

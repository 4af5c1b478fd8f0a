/*
 * Supplies an interval as a TimeSpan value.
 */
namespace RalleZa.Service.Backup.OCI.FileSystem
{
    using System;
    
    internal interface IIntervalProvider
    {
        TimeSpan GetInterval();
    }
}

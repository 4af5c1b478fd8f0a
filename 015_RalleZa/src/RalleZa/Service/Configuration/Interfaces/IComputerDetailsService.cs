using System;

namespace RalleZa.Service.Configuration.Interfaces
{
    public interface IComputerDetailsService
    {
        /// <summary>The local time at which the system last started.</summary>
        DateTime GetStartupTime();
    }
}

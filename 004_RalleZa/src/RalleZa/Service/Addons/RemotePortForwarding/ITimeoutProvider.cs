/*
 * Supplies a timeout as a TimeSpan value.
 */
namespace RalleZa.Service.Addons.RemotePortForwarding
{
    using System;

    internal interface ITimeoutProvider
    {
        TimeSpan GetTimeout();
    }
}

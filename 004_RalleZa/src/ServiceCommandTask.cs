/*
 * Removes the service named after this component through the error tracker, then logs which of
 * three outcomes happened: success, a not-found COM error, or any other failure together with its
 * exception. Execute catches every exception, so a failed removal never reaches the caller.
 */
using System;
using System.Runtime.InteropServices;

internal sealed class ServiceCommandTask : TraceableComponent
{
    /// <summary>
    /// This HRESULT is compared with COMException.ErrorCode, and a match is logged as a plain
    /// message rather than as an exception.
    /// </summary>
    private const int ServiceNotFoundErrorCode = -2145091564;

    public ServiceCommandTask(string name) : base(name)
    {
    }

    public override void Execute()
    {
        try
        {
            this.GetErrorTracker().RemoveService(this.GetComponentName());
            this.LogMessage(StringResolver.GetString(-3840261) + this.GetComponentName() + StringResolver.GetString(-3840278));
        }
        catch (COMException ex) when (ex.ErrorCode == ServiceNotFoundErrorCode)
        {
            this.LogMessage(StringResolver.GetString(-3840261) + this.GetComponentName() + StringResolver.GetString(-3840290));
        }
        catch (Exception ex)
        {
            this.LogException(StringResolver.GetString(-3840261) + this.GetComponentName() + StringResolver.GetString(-3841734), ex);
        }
    }
}

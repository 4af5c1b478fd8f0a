/*
 * Reports endpoint backup as supported only when the Windows wrapper says the system is Windows
 * Server 2012 R2 or later and 64-bit.
 */
using System;
using RalleZa.Common;
using RalleZa.Service.Configuration.Integration.Obvenia.EndpointBackup;

internal sealed class EndpointBackupSupportChecker : IObveniaEndpointBackupFeatureStatusProvider
{
    private readonly IWinUtilsWrapper _win;

    public EndpointBackupSupportChecker(IWinUtilsWrapper win)
    {
        _win = win ?? throw new ArgumentNullException(nameof(win));
    }

    public bool GetIsSupported()
    {
        return _win.IsWindowsServer2012R2OrLatter() && _win.Is64BitOs();
    }
}

/*
 * Disposable ransomware protection session: takes a set-configuration message, can be started, and
 * accepts or drops detection handler delegates.
 */
using System;
using RalleZa.Service.Addons.RansomwareProtection.Types;

internal interface IRansomwareSession : IDisposable
{
    bool IsActive();

    void Configure(AntiransomwareSetConfigurationMessage configuration);

    void Start();

    void AddDetectionHandler(AntiransomwareDetectionHandler handler);

    void RemoveDetectionHandler(AntiransomwareDetectionHandler handler);
}

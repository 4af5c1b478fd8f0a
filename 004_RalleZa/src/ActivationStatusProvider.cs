/*
 * Stores the activation status from an InstallOtherMicrosoftProductUpdatesConfiguration once,
 * rejecting null, and returns that same value from every later GetActivationStatus call.
 */
using RalleZa.Types.Addons.OSPatch;
using System;

public sealed class ActivationStatusProvider
{
    private readonly ConfigurationState _activationStatus;

    public ConfigurationState GetActivationStatus()
    {
       return _activationStatus;
    }

    public ActivationStatusProvider(InstallOtherMicrosoftProductUpdatesConfiguration configuration)
    {
        if (configuration == null)
        {
            throw new ArgumentNullException(nameof(configuration));
        }

        _activationStatus = configuration.ActivationStatus;
    }

}

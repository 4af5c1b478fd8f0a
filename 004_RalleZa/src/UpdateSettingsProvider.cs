/*
 * Builds lists of processors from an activation status. One list applies the status and the other
 * resets it. Both lists are empty when the provider is null or the status equals
 * ConfigurationState's default value.
 */
using System.Collections.Generic;
using Microsoft.Win32;
using RalleZa.Types;

internal sealed class UpdateSettingsProvider : IVmListProvider
{
  public UpdateSettingsProvider()
  {
  }

  public List<IProcessor> GetVirtualMachines(ActivationStatusProvider activationStatusProvider)
  {
    List<IProcessor> processors = new List<IProcessor>();
    if (!UpdateSettingsProvider.IsConfigured(activationStatusProvider))
      return processors;
    // Only Enabled counts as enabled. Any other non-default status writes 0 and gets the
    // ServiceCommandTask instead of a start command.
    bool isEnabled = activationStatusProvider.GetActivationStatus() == ConfigurationState.Enabled;
    int enabledValue = isEnabled ? 1 : 0;
    // Writes a DWORD of 1 or 0. For example, Enabled writes 1 and is followed by a
    // CommandExecution with CommandOperation.Start.
    processors.Add((IProcessor) new RegistryValueAction(StringResolver.GetString(-3814366), StringResolver.GetString(-3810957), (object) enabledValue, RegistryValueKind.DWord));
    IProcessor serviceProcessor;
    if (!isEnabled)
      serviceProcessor = new ServiceCommandTask(StringResolver.GetString(-3810984));
    else
      serviceProcessor = new CommandExecution(StringResolver.GetString(-3810984), CommandOperation.Start, string.Empty);
    processors.Add(serviceProcessor);
    return processors;
  }

  public List<IProcessor> GetResetProcessors(ActivationStatusProvider activationStatusProvider)
  {
    List<IProcessor> processors = new List<IProcessor>();
    if (!UpdateSettingsProvider.IsConfigured(activationStatusProvider))
      return processors;
    // The reset list pairs a CommandTraceOperation, built from the same two resolver strings as
    // the registry write, with the same ServiceCommandTask used when the status is not Enabled.
    processors.Add((IProcessor) new CommandTraceOperation(StringResolver.GetString(-3814366), StringResolver.GetString(-3810957)));
    processors.Add((IProcessor) new ServiceCommandTask(StringResolver.GetString(-3810984)));
    return processors;
  }

  private static bool IsConfigured(ActivationStatusProvider activationStatusProvider)
  {
    return activationStatusProvider != null && activationStatusProvider.GetActivationStatus() != default (ConfigurationState);
  }
}

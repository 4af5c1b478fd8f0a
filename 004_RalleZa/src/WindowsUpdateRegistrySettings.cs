/*
 * Turns an automatic update mode into DWORD registry writes under one key. Disabled yields one
 * action that sets the disabled flag to 1. Any other mode n yields two actions in order: the flag
 * set to 0, then the mode value set to n. GetAllItems returns defaults: mode 3, then flag 0.
 */
using System.Collections.Generic;
using Microsoft.Win32;

internal sealed class WindowsUpdateRegistrySettings : IItemSource
{
	public List<NamedOperationBase> GetItems(AutomaticUpdateMode mode)
	{
		var actions = new List<NamedOperationBase>();
		if (mode == AutomaticUpdateMode.Disabled)
		{
			actions.Add(CreateDisabledAction(true));
		}
		else
		{
			actions.Add(CreateDisabledAction(false));
			actions.Add(CreateUpdateModeAction(mode));
		}
		return actions;
	}

	public List<NamedOperationBase> GetAllItems() => new List<NamedOperationBase> { CreateDefaultUpdateModeAction(), CreateDefaultDisabledAction() };

	private static NamedOperationBase CreateUpdateModeAction(AutomaticUpdateMode mode) =>
		new RegistryValueAction(StringResolver.GetString(-3814366),
			StringResolver.GetString(-3809363),
			(int) mode, RegistryValueKind.DWord);

	/// <summary>
	/// Default mode value 3, written regardless of any caller's mode.
	/// </summary>
	private static NamedOperationBase CreateDefaultUpdateModeAction() =>
		new RegistryValueAction(StringResolver.GetString(-3814366),
			StringResolver.GetString(-3809363),
				3, RegistryValueKind.DWord);
	private static NamedOperationBase CreateDisabledAction(bool disabled) =>
		new RegistryValueAction(StringResolver.GetString(-3814366),
			StringResolver.GetString(-3809379),
			disabled ? 1 : 0, RegistryValueKind.DWord);
	/// <summary>
	/// Same value as CreateDisabledAction(false), used for the defaults list.
	/// </summary>
	private static NamedOperationBase CreateDefaultDisabledAction() =>
		new RegistryValueAction(StringResolver.GetString(-3814366),
			StringResolver.GetString(-3809379),
			0, RegistryValueKind.DWord);
}

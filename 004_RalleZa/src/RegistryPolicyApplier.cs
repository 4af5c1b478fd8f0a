using System;
using System.Collections.Generic;
using System.Linq;
using RalleZa.Service.Configuration.Native.Flags;
using RalleZa.Types;

public abstract class RegistryPolicyApplier : IMessageRouter
{
	private readonly IHandleResolver handleResolver;

	private readonly Lazy<Guid> extensionId;

	protected RegistryPolicyApplier(IHandleResolver handleResolver, IIdentityProvider identityProvider)
	{
		this.handleResolver = handleResolver;
		extensionId = new Lazy<Guid>(() => identityProvider.GetId());
	}

	protected abstract void ProcessEntry(ReportSettings settings, IRegistryKey key);

	protected abstract void ProcessEntries(List<ConfigurationHolder> entries, IRegistryKey key);

	public void RouteMessage(ReportSettings settings, IDeviceHandle device)
	{
		if (settings == null)
		{
			throw new ArgumentNullException(StringResolver.GetString(-3840808));
		}
		if (device == null)
		{
			throw new ArgumentNullException(StringResolver.GetString(-3840811));
		}
		TraceLog.Trace(StringResolver.GetString(-3826997), StringResolver.GetString(-3840830) + settings.GetLabel() + StringResolver.GetString(-3840219), false);
		if (IsValidKey(settings.GetPolicy()))
		{
			ApplyPolicy(settings, device);
		}
		Dictionary<string, List<ConfigurationHolder>> groups = settings.GetItems()
			.Where(HasKey)
			.GroupBy(item => item.GetProfile().GetKeyPath())
			.ToDictionary(group => group.Key, group => group.ToList());
		foreach (KeyValuePair<string, List<ConfigurationHolder>> group in groups)
		{
			ApplyGroup(group.Value, group.Key, device);
		}
		device.SaveGpo(true, true, GpoFlags.RegistryExtension, extensionId.Value);
	}

	protected static void ApplyKeyPair(RegistryValue value, IRegistryKey key)
	{
		DeleteValue(value.GetValueName(), key);
		DeleteValue(ToPrefixedKey(value.GetValueName()), key);
	}

	protected static void DeleteValue(string valueName, IRegistryKey key)
	{
		if (key.GetValue(valueName) == null)
		{
			return;
		}
		TraceLog.Trace(StringResolver.GetString(-3826997), StringResolver.GetString(-3840228) + valueName + StringResolver.GetString(-3840762) + key.GetPath() + StringResolver.GetString(-3804412), true);
		key.DeleteValue(valueName);
	}

	protected static string ToPrefixedKey(string valueName)
	{
		return StringResolver.GetString(-3840159) + valueName;
	}

	private void ApplyPolicy(ReportSettings settings, IDeviceHandle device)
	{
		try
		{
			WithRegistryKey(settings.GetPolicy().GetKeyPath(), device, key => ProcessEntry(settings, key));
		}
		catch (Exception ex)
		{
			TraceLog.Trace(StringResolver.GetString(-3826997), StringResolver.GetString(-3840164) + settings.GetLabel() + StringResolver.GetString(-3840088) + ex.Message, false);
			throw;
		}
	}

	private void ApplyGroup(List<ConfigurationHolder> entries, string keyPath, IDeviceHandle device)
	{
		try
		{
			WithRegistryKey(keyPath, device, key => ProcessEntries(entries, key));
		}
		catch (Exception ex)
		{
			TraceLog.Trace(StringResolver.GetString(-3826997), StringResolver.GetString(-3840090) + keyPath + StringResolver.GetString(-3810640) + ex.Message, false);
			throw;
		}
	}

	private void WithRegistryKey(string keyPath, IDeviceHandle device, Action<IRegistryKey> action)
	{
		IntPtr handle = device.Query(2u);
		using (IRegistryKey root = handleResolver.ResolveHandle(handle))
		{
			using (IRegistryKey subKey = root.OpenSubKey(keyPath))
			{
				if (subKey == null)
				{
					throw new Exception(StringResolver.GetString(-3840024) + keyPath + StringResolver.GetString(-3804412));
				}
				action(subKey);
			}
		}
	}

	private static bool IsValidKey(RegistryValue value)
	{
		return value != null && !string.IsNullOrWhiteSpace(value.GetKeyPath()) && !string.IsNullOrWhiteSpace(value.GetValueName());
	}

	private static bool HasKey(ConfigurationHolder item)
	{
		if (IsValidKey(item.GetProfile()))
		{
			return true;
		}
		TraceLog.Trace(StringResolver.GetString(-3826997), StringResolver.GetString(-3840838) + item.GetLabel() + StringResolver.GetString(-3840876), false);
		return false;
	}
}

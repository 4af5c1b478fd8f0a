using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using RalleZa.Common.Integrations.Virtualization.Handlers;
using RalleZa.Common.Logging;
using RalleZa.Service.Configuration.Communication;
using RalleZa.Service.Configuration.Native.Flags;
using RalleZa.Types;
using RalleZa.Types.Addons.OSPatch;
using RalleZa.Types.Addons.OSPatch.WindowsUpdates;
using RalleZa.Types.Integrations.BCDR;
using RalleZa.Types.Integrations.Virtualization;
using RalleZa.Types.Integrations.Virtualization.Errors;
using RalleZa.Types.SystemRegistry.ImportExport;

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
		device.Save(true, true, GpoFlags.RegistryExtension, extensionId.Value);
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

public static class RegistryFileImporter
{
	public static void ImportRegistry(string filePath, RegistryFileType fileType, string domain)
	{
		if (string.IsNullOrWhiteSpace(domain))
		{
			throw new ArgumentException("Group policy import failed. No domain provided.");
		}
		if (fileType == RegistryFileType.File && string.IsNullOrWhiteSpace(filePath))
		{
			throw new ArgumentException("Group policy import failed. No file path provided.");
		}
		filePath = (string.IsNullOrWhiteSpace(filePath) ? string.Empty : filePath);
		if (filePath.IndexOf('"') >= 0 || domain.IndexOf('"') >= 0)
		{
			throw new ArgumentException("Group policy import failed. Invalid characters in the arguments.");
		}
		switch (fileType)
		{
			case RegistryFileType.Folder:
				RunImportTool(StringResolver.GetString(-3914716), filePath, domain);
				break;
			case RegistryFileType.File:
				ImportFile(filePath, domain);
				break;
			case RegistryFileType.Binary:
				ImportBinary(filePath, domain);
				break;
			case RegistryFileType.BackupFile:
				RunImportTool(StringResolver.GetString(-3914733), filePath, domain);
				break;
			default:
				throw new ArgumentOutOfRangeException("fileType", fileType, null);
		}
	}

	private static void RunImportTool(string command, string filePath, string domain)
	{
		string text = (string.IsNullOrEmpty(filePath)
			? (command + StringResolver.GetString(-3914745) + domain + StringResolver.GetString(-3832832))
			: (command + StringResolver.GetString(-3914745) + domain + "\" -a \"" + filePath + StringResolver.GetString(-3832832)));
		ProcessStartInfo info = new ProcessStartInfo
		{
			FileName = "cmd.exe", Arguments = text, UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden
		};

		using (Process process = Process.Start(info))
		{
			bool flag = process.WaitForExit(300000);
			if (!flag)
			{
				try
				{
					process.Kill();
					process.WaitForExit(1000);
				}
				catch
				{
				}
				throw new TimeoutException("Group policy import timed out - process took longer than expected to complete.");
			}
			if (process.ExitCode != 0)
			{
				string message = $"Group policy import failed with exit code {process.ExitCode}. This exit code may indicate a LGPO issue or invalid administrative template file.";
				throw new Exception(message);
			}
		}
	}

	private static void ImportFile(string filePath, string domain)
	{
		string text = "-m \"" + filePath + "\" -a \"" + domain + "\" --extended-stderr";
		ProcessStartInfo info = new ProcessStartInfo
		{
			FileName = StringResolver.GetString(-3914536),
			Arguments = text,
			RedirectStandardOutput = false,
			RedirectStandardError = true,
			UseShellExecute = false,
			CreateNoWindow = true,
			WindowStyle = ProcessWindowStyle.Hidden
		};

		using (Process process = Process.Start(info))
		{
			bool flag = process.WaitForExit(300000);
			if (!flag)
			{
				try
				{
					process.Kill();
					process.WaitForExit(1000);
				}
				catch
				{
				}
				throw new TimeoutException("Group policy import timed out - process took longer than expected to complete.");
			}
			string value = process.StandardError.ReadToEnd();
			if (process.ExitCode != 0)
			{
				string message = $"Group policy import failed with exit code {process.ExitCode}. This exit code may indicate a LGPO issue or invalid administrative template file.\nStd Error: {value}";
				throw new Exception(message);
			}
		}
	}

	private static void ImportBinary(string filePath, string domain)
	{
		RegistryExporter.ExportRegistry(filePath, domain);
	}
}

internal sealed class BcdrDeviceReporter : IDiscoveredBcdrDeviceManager
{
	private readonly Func<IRequestManager> requestManagerProvider;

	public BcdrDeviceReporter(Func<IRequestManager> requestManagerProvider)
	{
		this.requestManagerProvider = requestManagerProvider ?? throw new ArgumentNullException("requestManagerProvider");
	}

	public void ReportStatusToServer(IEnumerable<DiscoveredBcdrDeviceInfo> e)
	{
		requestManagerProvider().ReportDiscoveredBcdrDevices(e.ToArray());
	}
}

public sealed class PatchRuleMatcher : IPatchRuleEvaluator
{
	public bool IsRuleMatch(Rule rule, WindowsUpdateFilter filter)
	{
		ExtendedUpdateCategory extendedCategory = rule.GetExtendedCategory();
		switch (extendedCategory)
		{
			case ExtendedUpdateCategory.Unclassified:
				TraceLog.Trace(StringResolver.GetString(-3808074), string.Format(StringResolver.GetString(-3808128), rule.Category), false);
				return false;
			case ExtendedUpdateCategory.Windows11:
				if ((int)filter.GetCategory() < 10 || (int)filter.GetCategory() > 14)
				{
					return false;
				}
				return true;
			default:
				return filter.GetCategory() == extendedCategory;
		}
	}
}

public sealed class PatchProductInfo
{
	private string productId;

	private bool isInstalled;

	private ProductInfo installationInfo;

	private ProductSupportInfo latestSupportedVersion;

	public string ProductId
	{
		get
		{
			return productId;
		}
		set
		{
			productId = value;
		}
	}

	public bool IsInstalled
	{
		get
		{
			return isInstalled;
		}
		set
		{
			isInstalled = value;
		}
	}

	public ProductInfo InstallationInfo
	{
		get
		{
			return installationInfo;
		}
		set
		{
			installationInfo = value;
		}
	}

	public ProductSupportInfo LatestSupportedVersion
	{
		get
		{
			return latestSupportedVersion;
		}
		set
		{
			latestSupportedVersion = value;
		}
	}
}

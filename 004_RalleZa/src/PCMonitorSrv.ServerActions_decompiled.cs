/*
 * Imports registry or group policy data for a domain, and forwards discovered backup devices to a
 * request manager. ImportRegistry validates its arguments, then the file type picks one of three
 * paths: a cmd.exe command line built from resolved strings, a direct tool launch with standard
 * error captured, or a call to RegistryExporter.ExportRegistry. Both process paths wait up to five
 * minutes, kill the process and throw on timeout, and treat any nonzero exit code as failure.
 * BcdrDeviceReporter asks its provider for a request manager on each report.
 */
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

public static class RegistryFileImporter
{
	public static void ImportRegistry(string filePath, RegistryFileType fileType, string domain)
	{
		// A domain is required for every file type, but a path only for File, so Folder and
		// BackupFile can run with an empty path.
		if (string.IsNullOrWhiteSpace(domain))
		{
			throw new ArgumentException("Group policy import failed. No domain provided.");
		}
		if (fileType == RegistryFileType.File && string.IsNullOrWhiteSpace(filePath))
		{
			throw new ArgumentException("Group policy import failed. No file path provided.");
		}
		// Turns a null or whitespace path into empty, so the quote check below cannot fail on null
		// and RunImportTool can test for empty.
		filePath = (string.IsNullOrWhiteSpace(filePath) ? string.Empty : filePath);
		// Both values are wrapped in double quotes on the tool command lines, so a quote inside
		// either one is rejected here.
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
			// Any enum value outside the four handled cases throws.
			default:
				throw new ArgumentOutOfRangeException("fileType", fileType, null);
		}
	}

	private static void RunImportTool(string command, string filePath, string domain)
	{
		// With an empty path the quoted -a argument is left out, and only the domain follows the
		// command.
		string text = (string.IsNullOrEmpty(filePath)
			? (command + StringResolver.GetString(-3914745) + domain + StringResolver.GetString(-3832832))
			: (command + StringResolver.GetString(-3914745) + domain + "\" -a \"" + filePath + StringResolver.GetString(-3832832)));
		ProcessStartInfo info = new ProcessStartInfo
		{
			FileName = "cmd.exe", Arguments = text, UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden
		};

		using (Process process = Process.Start(info))
		{
			// The 300000 ms timeout is five minutes. On timeout the process is killed and given
			// one more second, errors from killing it are ignored, and a TimeoutException follows.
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
			// Output is not captured here, so the failure message carries only the exit code.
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
			// Standard error is read only after the process exits, and it is used only in the
			// failure message.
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
		// The domain goes in as the first argument and the path as the second.
		RegistryExporter.ExportRegistry(domain, filePath);
	}
}

internal sealed class BcdrDeviceReporter : IDiscoveredBcdrDeviceManager
{
	private readonly Func<IRequestManager> requestManagerProvider;

	public BcdrDeviceReporter(Func<IRequestManager> requestManagerProvider)
	{
		// A null provider is rejected at construction, so ReportStatusToServer can call it without
		// a check.
		this.requestManagerProvider = requestManagerProvider ?? throw new ArgumentNullException("requestManagerProvider");
	}

	public void ReportStatusToServer(IEnumerable<DiscoveredBcdrDeviceInfo> e)
	{
		// The provider is called on every report, and the sequence is copied into an array before
		// it is sent.
		requestManagerProvider().ReportDiscoveredBcdrDevices(e.ToArray());
	}
}

/*
 * Builds a diagnostic zip from a folder and saves it under RuntimeSettings.StartPath. The extra
 * files are the pattern matches in the folder's top level, files under "Temporary Files"
 * subfolders of a path read from the registry, and the agent log in the working directory. These
 * are collected first and kept out of the recursive scan of the folder, which the include and
 * exclude filters then narrow. The zip also gets listings of the folder and the working directory,
 * the files that fit the size limits, and one entry for each provider's identifier. Sizes are
 * estimates: log and text files count at 13% of their length, and strings at 2 bytes per character
 * times 13%.
 */
using System.IO;
using System.Text;
using Ionic.Zip;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using ELLEDEX.Framework.Utils;
using RalleZa;
using RalleZa.Common;
using RalleZa.Common.Types;
using Microsoft.Win32;
using RalleZa.CommandHandlers.Utils;
using RalleZa.Service.Configuration;

/// <summary>
/// Controller for upload.
/// </summary>
internal sealed class UploadController : IUrlComposer
{
	/// <summary>
	/// The assumed compressed share of a log. A 10 MB log counts as about 1.3 MB against the
	/// limits.
	/// </summary>
	private const decimal LogCompressionRatio = 0.13M;

	private readonly IIdentifiable[] _providers;

	public UploadController(IEnumerable<IIdentifiable> e)
	{
		this._providers = e.ToArray<IIdentifiable>();
	}

	private static List<string> GetLogExtensions()
	{
		return new List<string> { ".log", ".txt" };
	}

	private static List<string> GetVersionedExtensions()
	{
		// These extensions decide which listed files also get file version details in
		// GetFileAttributes.
		return new List<string> { StringLookup.GetString(-629798436), StringLookup.GetString(-629748246) };
	}

	/// <summary>
	/// Create ZIP archive with files.
	/// </summary>
	/// <param name="fileName">Archive name.</param>
	/// <param name="folder">Folder name to add files.</param>
	/// <param name="includeFilter">File extension and file name filters.</param>
	/// <param name="excludeFilter">Content filters.</param>
	/// <param name="extraFilePatterns">File patterns of additional files taken from the folder.</param>
	/// <param name="maxFileSize">Allowed Maximum file size to be uploaded</param>
	/// <param name="maxExtraFileSize">Allowed Maximum size of an additional file</param>
	/// <param name="maxArchiveSize">Allowed Maximum upload folder size</param>
	/// <param name="takeTailLogs">Take the tail of large log files instead of skipping them</param>
	public string ComposeUrl(string fileName, string folder, string includeFilter, string excludeFilter, string extraFilePatterns, int maxFileSize, int maxExtraFileSize, int maxArchiveSize, bool takeTailLogs = false)
	{
		long len = 0L;
		string outFilename = string.Empty;
		List<string> folderFiles = new List<string>();
		List<string> files = new List<string>();

		// The folder is checked first, then the name and the two size limits. maxExtraFileSize is
		// not checked, so at 0 every non-empty extra file is over its limit.
		if (!IOOperations.FolderExist(folder))
		{
			throw new Exception("Folder not found: " + folder);
		}

		if (string.IsNullOrWhiteSpace(fileName))
		{
			throw new Exception("Invalid zip file name format.");
		}
		if (maxFileSize <= 0)
		{
			throw new Exception("Invalid maximum file size per file.");
		}
		if (maxArchiveSize <= 0)
		{
			throw new Exception("Invalid maximum archive size");
		}

		IEnumerable<string> allFiles;
		// Converts megabytes to bytes in int arithmetic, so 5 becomes 5,242,880. Values must stay
		// under 2048 to fit in an int.
		int maxArchiveSizeBytes = maxArchiveSize * 1048576;
		int maxFileSizeBytes = maxFileSize * 1048576;
		int maxExtraFileSizeBytes = maxExtraFileSize * 1048576;

		if (!string.IsNullOrWhiteSpace(extraFilePatterns))
		{
			// Patterns are split on commas without trimming. GetFiles matches them only in the
			// folder's top level and does not search subfolders.
			string[] includeExts = extraFilePatterns.Split(',');
			folderFiles.AddRange(GetFiles(folder, includeExts));
		}
		folderFiles.AddRange(GetRegistryFiles());
		folderFiles.AddRange(GetTempAgentFiles());
		// A file matched by more than one pattern is kept once, since the zip takes each entry
		// only once.
		folderFiles = folderFiles.Distinct(StringComparer.OrdinalIgnoreCase).ToList();

		// Unlike the extra files, this scan walks every subdirectory.
		allFiles = Directory.EnumerateFiles(folder, "*", SearchOption.AllDirectories);
		if (!string.IsNullOrWhiteSpace(includeFilter))
		{
			// A file is kept if its extension (with the leading dot) or its whole file name is in
			// the list, ignoring case. For example, ".log,setup.ini" keeps all .log files and any
			// file named setup.ini.
			HashSet<string> largeFilesFilter = new HashSet<string>(includeFilter.Split(','), StringComparer.OrdinalIgnoreCase);
			allFiles = allFiles.Where(f => largeFilesFilter.Contains(Path.GetExtension(f)) || largeFilesFilter.Contains(Path.GetFileName(f)));
		}
		if (!string.IsNullOrWhiteSpace(excludeFilter))
		{
			HashSet<string> excludes = new HashSet<string>(excludeFilter.Split(','), StringComparer.OrdinalIgnoreCase);
			if (folderFiles.Count > 0)
			{
				// Extra files are added to the exclusions, so the full scan does not pick them up
				// a second time.
				excludes.UnionWith(folderFiles);
			}
			// A file is dropped if its full path contains any token, ignoring case, or equals one
			// exactly. A short token such as "tmp" removes every path that contains it.
			allFiles = allFiles.Where(f => !excludes.Any(x => f.ToLowerInvariant().Contains(x.ToLowerInvariant())) && !excludes.Contains(f));
		}
		else if (folderFiles.Count > 0)
		{
			// Without exclusions the extra files are still left out of the full scan.
			allFiles = allFiles.Where(f => !folderFiles.Contains(f, StringComparer.OrdinalIgnoreCase));
		}

		files.AddRange(allFiles);

		using (ZipFile archive = new ZipFile())
		{
			// Listings are added first and their estimated size starts the running total. A new
			// GUID prefix keeps the two entry names distinct.
			string summary = GetFoldersSummary(folder, null, StringLookup.GetString(-629708036), null);
			archive.AddEntry(string.Format("{0}AgentSoftware.txt", Guid.NewGuid()), summary);
			len = GetStringSize(summary);

			string workingDirSummary = GetFoldersSummary(WorkingDir.FullPath, null, StringLookup.GetString(-629708036), null);
			archive.AddEntry(string.Format("{0}AgentSoftware.txt", Guid.NewGuid()), workingDirSummary);
			len += GetStringSize(workingDirSummary);

			if (folderFiles.Count > 0)
			{
				// Extra files are added first, each against its own per-file limit, so they take
				// their share of the archive budget before the main scan.
				len += AddFilesIntoZip(folder, folderFiles, archive, maxExtraFileSizeBytes, maxArchiveSizeBytes, len, takeTailLogs);
			}

			if (files.Count > 0)
			{
				// The main files get whatever archive budget the earlier entries left. The
				// returned total is not needed after this call.
				AddFilesIntoZip(folder, files, archive, maxFileSizeBytes, maxArchiveSizeBytes, len, takeTailLogs);
			}

			if (CollectionChecks.AnySafe<IIdentifiable>(_providers))
			{
				// One GUID is shared by all providers. Each provider's GetNameFor turns it into
				// its own entry name.
				Guid guid = Guid.NewGuid();
				foreach (IIdentifiable provider in _providers)
				{
					ExecutionResult<string> result = ExecutionUtils.DoSafe<string>(provider.GetIdentifier);
					// The result's Data is used, or else its Exception text. If both are blank,
					// the provider adds no entry.
					string data = result.Data ?? result.Exception?.ToString();

					if (string.IsNullOrWhiteSpace(data))
					{
						continue;
					}

					archive.AddEntry(provider.GetNameFor(guid), data);
				}
			}

			// save
			outFilename = RuntimeSettings.StartPath + fileName;
			// The path is built by joining StartPath and fileName as plain strings, so StartPath
			// must end with a directory separator.
			archive.Save(outFilename);
		}

		return outFilename;
	}

	private static List<string> GetRegistryFiles()
	{
		string key;
		// The key is read from the Wow6432Node branch. If the key or its Path value is missing,
		// this returns an empty list.
		using (RegistryKey hklm = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Wow6432Node\CentraStage"))
		{
			key = hklm?.GetValue("Path")?.ToString();
		}

		List<string> result = new List<string>();

		if (key == null)
		{
			return result;
		}

		// The suffix is made from brand config values. Only subdirectories of the registry path
		// that contain it are collected, one level deep.
		string scriptFolderSuffix = System.IO.Path.Combine(GlobalBrandConfig.Instance.PublisherShortName, GlobalBrandConfig.Instance.PathSafeProductName, "Temporary Files");

		string[] directories = Directory.GetDirectories(key);
		foreach (string directory in directories)
		{
			string fullPath = System.IO.Path.Combine(directory, scriptFolderSuffix);
			if (Directory.Exists(fullPath))
			{
				result.AddRange(GetFiles(fullPath, new[] { "*" }));
			}
		}

		return result;
	}

	private static List<string> GetTempAgentFiles()
	{
		List<string> files = GetFiles(WorkingDir.FullPath, new[] { AddonFileNames.FilePrefix + ".log" });
		return files;
	}

	/// <summary>
	/// Returns the updated size total. A file whose estimate exceeds the per-file limit is added
	/// only if it is a log, takeTailLogs is set, and its tail fits the budget; otherwise it is
	/// skipped and the loop continues. A file within the limit that would push the total past the
	/// archive budget ends the loop, so every file after it is dropped.
	/// </summary>
	private static long AddFilesIntoZip(string root, List<string> files, ZipFile ia, int maxFileSizeBytes, int maxArchiveSizeBytes, long currentArchiveSize, bool takeTailLogs)
	{
		if (string.IsNullOrEmpty(root))
		{
			throw new ArgumentException(StringLookup.GetString(-629749647), StringLookup.GetString(-629749630));
		}
		if (files == null)
		{
			throw new ArgumentNullException(StringLookup.GetString(-629749577));
		}
		if (ia == null)
		{
			throw new ArgumentNullException("ia");
		}

		long archiveSize = currentArchiveSize;
		foreach (string file in files)
		{
			//check if it is too long to zip
			long fileSize = GetEstimatedSize(file);
			if (fileSize > maxFileSizeBytes)
			{
				// The limit is compared with the estimated size, so a log is tailed only when 13%
				// of its length is over the limit. With a 1 MB limit, a 5 MB log is added whole,
				// while a 10 MB log gets only its last 1 MB.
				if (takeTailLogs && GetLogExtensions().Contains(Path.GetExtension(file), StringComparer.InvariantCultureIgnoreCase))
				{
					try
					{
						string tail = ReadFileTail(file, maxFileSizeBytes, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
						if (!string.IsNullOrWhiteSpace(tail) && archiveSize + GetStringSize(tail) <= maxArchiveSizeBytes)
						{
							// The GUID suffix keeps the tail entry's name from clashing with a
							// full file of the same name.
							ia.AddEntry($"{GetRelativePath(file, root)}\\{Path.GetFileNameWithoutExtension(file)}_{Guid.NewGuid()}{Path.GetExtension(file)}", tail);
							archiveSize += GetStringSize(tail);
						}
					}
					catch (Exception e)
					{
						// If reading fails, the exception text is stored under the entry name the
						// tail would have had, so the failure shows up in the archive.
						string error = e.ToString();
						ia.AddEntry($"{GetRelativePath(file, root)}\\{Path.GetFileNameWithoutExtension(file)}_{Guid.NewGuid()}{Path.GetExtension(file)}", error);
						archiveSize += GetStringSize(error);
					}
				}
			}
			else
			{
				//check if not exceeds the maximum allowed archive size
				if (archiveSize + fileSize > maxArchiveSizeBytes)
				{
					break; // Rest of files will be skipped at this point
				}
				ia.AddFile(file, GetRelativePath(file, root));
				archiveSize += fileSize;
			}
		}
		return archiveSize;
	}

	/// <summary>
	/// Removes the first ordinal match of root and returns the directory part. For example, root
	/// C:\data and path C:\data\logs\a.log give \logs, which sets the file's folder inside the zip.
	/// </summary>
	private static string GetRelativePath(string path, string root)
	{
		if (string.IsNullOrWhiteSpace(path) || string.IsNullOrWhiteSpace(root))
		{
			return string.Empty;
		}

		int indexOfRoot = path.IndexOf(root, StringComparison.Ordinal);
		string relativePath = indexOfRoot >= 0 ? path.Remove(indexOfRoot, root.Length) : path;

		return !string.IsNullOrWhiteSpace(relativePath) ? Path.GetDirectoryName(relativePath) : string.Empty;
	}

	/// <summary>
	/// Throws if the file is shorter than bytesCount. The first line after the seek is discarded
	/// because it may be partial, so the result is usually a little shorter than bytesCount.
	/// </summary>
	public static string ReadFileTail(string filePath, int bytesCount, FileMode mode, FileAccess access, FileShare share)
	{
		if (bytesCount <= 0 || GetFileSize(filePath) < bytesCount)
		{
			throw new ArgumentOutOfRangeException("Incorrect bytes count");
		}
		using (FileStream fileStream = new FileStream(filePath, mode, access, share))
		using (StreamReader reader = new StreamReader(fileStream))
		{
			// The seek uses the base stream before any read, so the reader has nothing buffered
			// from the old position.
			reader.BaseStream.Seek(-bytesCount, SeekOrigin.End);

			// This is to ignore the incomplete line you might get from the seeking.
			reader.ReadLine();

			return reader.ReadToEnd();
		}
	}

	public static long GetFileSize(string file)
	{
		long res = 0;
		if (string.IsNullOrWhiteSpace(file))
		{
			return res;
		}
		res = new FileInfo(file).Length;
		return res;
	}

	public static long GetFileSizeInMegabytes(string file)
	{
		long res = 0;
		if (string.IsNullOrWhiteSpace(file))
		{
			return res;
		}
		res = new FileInfo(file).Length;
		// Integer division truncates, so a 1.9 MB file reports 1.
		return res / 1048576;
	}

	public static long GetEstimatedSize(string file)
	{
		long res = 0;
		if (string.IsNullOrWhiteSpace(file))
		{
			return res;
		}
		res = new FileInfo(file).Length;
		// log files compress well - use the expected compressed size
		if (GetLogExtensions().Contains(Path.GetExtension(file), StringComparer.InvariantCultureIgnoreCase))
		{
			res = (long)(res * LogCompressionRatio);
		}
		return res;
	}

	public static long GetStringSize(string text)
	{
		// Counts 2 bytes per UTF-16 character. text must not be null, because Length is read
		// before the blank check.
		long res = text.Length * 2;
		if (string.IsNullOrWhiteSpace(text))
		{
			return res;
		}
		// Non-blank text is scaled like a log: 1000 characters give 2000 bytes and then 260.
		res = (long)(res * LogCompressionRatio);
		return res;
	}

	/// <summary>
	/// Unload files and folders information from passed in folder.
	/// </summary>
	/// <param name="folder">Folder name.</param>
	/// <param name="folders">Folder names not to descend into.</param>
	/// <param name="appender">String to add to string.</param>
	/// <param name="sb">StringBuilder to append to.</param>
	public static string GetFoldersSummary(string folder, List<string> folders, string appender, StringBuilder sb)
	{
		// This recurses. A null sb marks the top-level call, which writes the header. Each nesting
		// level adds three spaces to appender. A subfolder whose name contains any string in
		// folders is listed but not entered.
		if (folders == null)
		{
			folders = new List<string>();
		}
		if (sb == null)
		{
			sb = new StringBuilder();
			sb.AppendLine($"Summary - {DateTime.Now} - {DateTime.UtcNow}");
			sb.AppendLine("Folder: " + folder);
		}

		string[] files = Directory.GetFiles(folder);
		foreach (string f in files)
		{
			string fileAttributes = GetFileAttributes(f);
			sb.AppendLine(appender + "File: " + Path.GetFileName(f) + (string.IsNullOrWhiteSpace(fileAttributes) ? string.Empty : " (" + fileAttributes + ")"));
		}
		string[] directories = Directory.GetDirectories(folder);
		foreach (string d in directories)
		{
			sb.AppendLine(appender + "Folder: " + Path.GetFileName(d));
			if (folders.Any(x => Path.GetFileName(d).Contains(x)))
			{
				continue;
			}
			GetFoldersSummary(d, folders, appender + "   ", sb);
		}
		return sb.ToString();
	}

	/// <summary>
	/// Each pattern searches only the top level of startFolder. A failing pattern, such as one on a
	/// missing folder, is skipped and the others still run.
	/// </summary>
	private static List<string> GetFiles(string startFolder, string[] patterns)
	{
		List<string> fileList = new List<string>();

		foreach (string pattern in patterns)
		{
			try
			{
				fileList.AddRange(Directory.GetFiles(startFolder, pattern).ToList());
			}
			catch
			{
				continue;
			}
		}

		return fileList;
	}

	/// <summary>
	/// Builds a text of the size in KB and the UTC creation time, plus the modified time only when
	/// it differs. Files with a versioned extension, compared case-sensitively, also get the
	/// version description. Any exception yields an empty string, so the summary line carries no
	/// attributes.
	/// </summary>
	static string GetFileAttributes(string filePath)
	{
		string filename = filePath;
		StringBuilder sb = new StringBuilder();

		if (string.IsNullOrWhiteSpace(filename))
		{
			return sb.ToString();
		}

		try
		{
			FileInfo fileInfo = new FileInfo(filename);
			decimal fileSizeKbs = fileInfo.Length / 1024m;
			DateTime createTime = fileInfo.CreationTimeUtc;
			DateTime modifiedTime = fileInfo.LastWriteTimeUtc;

			sb.Append($"{fileSizeKbs} KB, {createTime} CDT");

			if (createTime != modifiedTime)
			{
				sb.Append($"; {modifiedTime} MDT");
			}

			if (GetVersionedExtensions().Any(ext => ext.Equals(Path.GetExtension(filename))))
			{
				FileVersionInfo fvi = FileVersionInfo.GetVersionInfo(filename);
				sb.Append(string.IsNullOrWhiteSpace(fvi.FileDescription)
					? $", Ver: {fvi.FileVersion}"
					: $", {fvi.FileDescription}, Ver: {fvi.FileVersion}");
			}
		}
		catch
		{
			return string.Empty;
		}

		return sb.ToString();
	}
}

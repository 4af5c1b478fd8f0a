using RalleZa.Types.FileTransfer;
using System;
using System.Collections.Generic;
using System.IO;
using Ionic.Zip;
using System.Linq;
using System.Text;

/// <summary>
/// Common helper methods
/// </summary>
public sealed class FileUtilities
{
	/// <summary>
	/// Create the directory, if it doesn't exist
	/// </summary>
	///<param name="filename">Filename</param>
	public static void EnsureDirectory(string filename)
	{
		try
		{
			string directory = Path.GetDirectoryName(filename);

			if (!Directory.Exists(directory))
			{
				Directory.CreateDirectory(directory);
			}
		}
		catch (Exception e)
		{
			throw new FileTransferException(e.Message, FileTransferErrorType.IoError, e);
		}
	}

	/// <summary>
	/// Find the right filed name in the end with a (1),(2),....
	/// </summary>
	/// <param name="filename">Required filename</param>
	/// <returns>Transfoemed filename</returns>
	public static string GetUniqueFilePath(string filename)
	{
		string actualFilename = filename;
		try
		{
			string directory = Path.GetDirectoryName(filename);

			if (string.IsNullOrWhiteSpace(directory))
			{
				throw new FileTransferException("File directory not found", FileTransferErrorType.IoError, null);
			}

			string originalFilename = Path.GetFileNameWithoutExtension(filename);
			string originalExtension = Path.GetExtension(filename);

			// Tries "name (1).ext" up to "name (99).ext", skipping any name whose partial file is
			// already on disk so an in-progress transfer keeps its name.
			for (int i = 1; (File.Exists(actualFilename) || File.Exists(actualFilename + Constants.PartialFileExtension)) && (i < 100); i++)
			{
				// Builds on the original name each pass, so "a.txt" becomes "a (2).txt", not "a
				// (1) (2).txt".
				actualFilename = Path.Combine(directory, string.Format(@"{0} ({1}){2}", originalFilename, i, originalExtension));
			}
		}
		catch (Exception e)
		{
			// Errors raised inside the try, such as the missing directory, pass through unchanged
			// instead of being rewrapped as a rename failure.
			if (e is FileTransferException)
			{
				throw;
			}
			throw new FileTransferException(e.Message, FileTransferErrorType.FileSystemObjectCannotBeRenamed, e);
		}

		// If can not find the right filename, return with exception
		if (File.Exists(actualFilename))
		{
			throw new FileTransferException("Too many files with the same name", FileTransferErrorType.FileSystemObjectCannotBeRenamed, null);
		}

		return actualFilename;
	}

	/// <summary>
	/// Removed a ".partial" extension from filename if it has that extension
	/// </summary>
	///<param name="filename">Filename</param>
	public static void StripTempExtension(string filename)
	{
		try
		{
			if (File.Exists(filename) && Path.GetExtension(filename) == Constants.PartialFileExtension)
			{
				// Drops only the last extension, so "report.pdf" plus the partial extension
				// becomes "report.pdf" in the same directory; File.Move throws if that target
				// exists.
				File.Move(filename, Path.Combine(Path.GetDirectoryName(filename), Path.GetFileNameWithoutExtension(filename)));
			}
		}
		catch (Exception e)
		{
			throw new FileTransferException(e.Message, FileTransferErrorType.FileSystemObjectCannotBeRenamed, e);
		}
	}

	/// <summary>
	/// Remove a file
	/// </summary>
	/// <param name="filename">File name</param>
	/// <param name="throwFileNotFoundException">True if FileNotFound exception should be thrown</param>
	public static void DeleteIfExists(string filename, bool throwFileNotFoundException)
	{
		try
		{
			if (File.Exists(filename))
			{
				File.Delete(filename);
			}
		}
		catch (Exception e)
		{
			// When the flag is false, delete failures such as a locked file or denied access are
			// swallowed and the file may remain.
			if (throwFileNotFoundException)
			{
				throw new FileTransferException(e.Message, FileTransferErrorType.FileSystemObjectCannotBeRenamed, e);
			}
		}
	}

	/// <summary>
	/// Check how much space is free on the drive the path is on
	/// </summary>
	/// <param name="path">Path</param>
	/// <param name="fileSize">File size</param>
	/// <param name="limitPercent">The prosentage of the hard drive to free from use</param>
	public static void CheckDiskSpace(string path, int fileSize, int limitPercent)
	{
		try
		{
			DriveInfo info = new DriveInfo(Path.GetPathRoot(path));
			// The reserve is a share of the total size: on a 500 GB drive with limitPercent 10, 50
			// GB must stay free after the file is written.
			long floor = ((info.TotalSize / 100) * limitPercent);

			// Comparing against reserve plus file size rejects the file when it would cut into the
			// reserve, not only when it exceeds free space.
			if (info.AvailableFreeSpace < floor + fileSize)
			{
				throw new FileTransferException("Not enough space to save file", FileTransferErrorType.NoFreeSpaceAvailable, null);
			}
		}
		catch (Exception e)
		{
			// Keeps the out-of-space result distinct from errors raised while reading drive
			// information.
			if (e is FileTransferException)
			{
				throw;
			}

			throw new FileTransferException(e.Message, FileTransferErrorType.ErrorOccurredWhenCheckingFreeSpace, e);
		}
	}

	/// <summary>
	/// Removes the given files or directories
	/// </summary>
	/// <param name="fileOrDirectoryPathList">The file or directory paths</param>
	public static void DeleteAll(List<string> fileOrDirectoryPathList)
	{
		foreach (string fileOrDirectoryPath in fileOrDirectoryPathList)
		{
			try
			{
				if (File.Exists(fileOrDirectoryPath))
				{
					File.Delete(fileOrDirectoryPath);
				}
				else if (Directory.Exists(fileOrDirectoryPath))
				{
					// Recursive delete removes the whole directory tree; paths that exist as
					// neither file nor directory are skipped silently.
					Directory.Delete(fileOrDirectoryPath, true);
				}
			}
			catch (Exception e)
			{
				// The first failure stops the loop, so later paths in the list are left untouched.
				throw new FileTransferException(e.Message, e is FileNotFoundException || e is DirectoryNotFoundException ? FileTransferErrorType.FileOrDirectoryNotFound : FileTransferErrorType.IoError, e);
			}
		}
	}

	/// <summary>
	/// Create a zip archive
	/// </summary>
	/// <param name="sourceFileOrDirectoryPathList">File or directoty path to add to the zip</param>
	/// <returns>The temporary zip file path</returns>
	public static string ZipFiles(List<string> sourceFileOrDirectoryPathList)
	{
		using (ZipFile zipFile = new ZipFile())
		{
			// UTF-8 entry names keep non-ASCII file names intact inside the archive.
			zipFile.ProvisionalAlternateEncoding = Encoding.UTF8;

			foreach (string fileOrDirectoryPath in sourceFileOrDirectoryPathList)
			{
				FileAttributes attributes = File.GetAttributes(fileOrDirectoryPath);
				if ((attributes & FileAttributes.Directory) == FileAttributes.Directory)
				{
					// A directory is stored under its own folder name at the archive root, while
					// files go directly into the root.
					zipFile.AddDirectory(fileOrDirectoryPath, new DirectoryInfo(fileOrDirectoryPath).Name);
				}
				else
				{
					zipFile.AddFile(fileOrDirectoryPath, string.Empty);
				}  
			}

			// The caller owns the returned file and must delete it, since nothing here removes it.
			string temporaryFilePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString() + ".tmp");
			zipFile.Save(temporaryFilePath);
			return temporaryFilePath;
		}
	}

	/// <summary>
	/// Returns the file or folder size that must be zipped
	/// </summary>
	/// <param name="sourceFileOrDirectoryPathList">The file or directory paths</param>
	/// <returns>Size in bytes</returns>
	public static int GetTotalSize(List<string> sourceFileOrDirectoryPathList)
	{
		int result = 0;
		foreach (var fileOrDirectoryPath in sourceFileOrDirectoryPathList)
		{
			FileAttributes attributes = File.GetAttributes(fileOrDirectoryPath);
			if ((attributes & FileAttributes.Directory) == FileAttributes.Directory)
			{
				result += GetDirectorySize(fileOrDirectoryPath);
			}
			else
			{
				// Sizes are summed as int, so totals above about 2 GB overflow and come out wrong
				// or negative.
				result += (int)new FileInfo(fileOrDirectoryPath).Length;
			}
		}

		return result;
	}

	private static int GetDirectorySize(string directoryPath)
	{
		DirectoryInfo directoryInfo = new DirectoryInfo(directoryPath);
		// Includes files in every subdirectory; the cast to int has the same 2 GB limit as the
		// total.
		return (int)directoryInfo.EnumerateFiles("*", SearchOption.AllDirectories).Sum(file => file.Length);
	}
}

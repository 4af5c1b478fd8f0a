/*
 * Builds a zip support bundle from a working folder and saves it under RuntimeSettings.StartPath.
 * BuildPath checks its arguments and gathers a special file list: pattern matches in the working
 * folder, product logs found through a registry value, and the installer log in WorkingDir. It
 * also gathers a general list filtered by the include and exclude lists. It then adds two
 * directory listings, the special files, the general files and one entry per identifier formatter.
 * Archive size is only estimated: .txt and .dmp files and generated text count at 13% and other
 * files at full length. Files that fit are added until one would push the estimate past the
 * capacity.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Ionic.Zip;
using RalleZa;
using RalleZa.Common;
using RalleZa.Common.Types;
using RalleZa.CommandHandlers.Utils;
using RalleZa.Service.Configuration;

internal sealed class SupportBundleBuilder : IPathBuilder
{
    /// <summary>
    /// 13/100 gives a factor of 0.13, applied to generated text in EstimateStringSize;
    /// EstimateFileSize uses the same value as a literal.
    /// </summary>
    private const decimal CompressionRatio = 13M / 100;

    /// <summary>
    /// Copied into an array once, so the formatters are enumerated a single time.
    /// </summary>
    private readonly IIdentifierFormatter[] _identifierFormatters;

    public SupportBundleBuilder(IEnumerable<IIdentifierFormatter> identifierFormatters)
    {
        _identifierFormatters = identifierFormatters.ToArray();
    }

    private static List<string> ArchiveExtentions()
    {
        return new List<string> {".zip", ".7z"};
    }

    private static List<string> LogsExtentions()
    {
        return new List<string> {".dmp", ".txt"};
    }

    /// <summary>
    /// The three Max arguments are megabytes; includeList, excludeList and inputPatternList are
    /// comma-separated. Returns the full path of the saved archive.
    /// </summary>
    public string BuildPath(string logArchiveName, string workingPath, string includeList, string excludeList, string inputPatternList, int MaxArchiveSize, int MaxInputSize, int MaxArchiveCapacity, bool includeLargeFiles = false)
    {
        long currentArchiveSize = 0;

        string archivePath = string.Empty;
        List<string> onlyIncludeList  = new List<string>();
        List<string> logFiles = new List<string>();

        if (!ELLEDEX.Framework.Utils.IOOperations.FolderExist(workingPath))
        {
            throw new Exception("Directory was not found" + workingPath);
        }

        if (string.IsNullOrWhiteSpace(logArchiveName))
        {
            throw new Exception("Archive name missing!");
        }

        if (MaxArchiveSize <= 0 )
        {
            throw new Exception("Maximum size for archive in Megs is missing!");
        }

        if (MaxArchiveCapacity <= 0 )
        {
            throw new Exception("Maximum size for input file in Megs is missing!");
        }

        IEnumerable<string> inputFiles;

        // Megabytes become bytes, e.g. 5 becomes 5,242,880. MaxInputSize is not checked, so 0
        // sends every non-empty file down the large-file path.
        int maxInputSize = MaxInputSize * 1024 * 1024;
        int maxArchiveSize = MaxArchiveSize * 1024 * 1024 ;
        int maxArchiveCapacity =  MaxArchiveCapacity * 1024 * 1024 ;
        
        if (!string.IsNullOrWhiteSpace(inputPatternList))
        {
            // Patterns are split on commas without trimming and searched only in the top level of
            // workingPath.
            string[] inputList = inputPatternList.Split(',');
            onlyIncludeList.AddRange(ProccessArchiveList(workingPath, inputList));
        }

        // Special files come from three sources: the pattern matches, the product logs, and the
        // installer log.
        onlyIncludeList.AddRange(getBrandLogFolder());
        onlyIncludeList.AddRange(getUpdateLogFolder());
        // A file matched by more than one pattern is kept once, since the zip takes each entry
        // only once.
        onlyIncludeList = onlyIncludeList.Distinct(StringComparer.OrdinalIgnoreCase).ToList();
        
        
        if (!string.IsNullOrWhiteSpace(includeList))
        {
            var input = new HashSet<string>(includeList.Split(','), StringComparer.OrdinalIgnoreCase);
            // Path.GetExtension keeps the dot, so include entries match as ".log" or as a whole
            // file name such as "app.config". The query is lazy and runs when logFiles is filled.
            inputFiles = Directory.EnumerateFiles(workingPath, "*.*", SearchOption.AllDirectories).Where(n => input.Contains(Path.GetExtension(n)) || input.Contains(Path.GetFileName(n)));
        }
        else
        {
            inputFiles = Directory.EnumerateFiles(workingPath, "*.*", SearchOption.AllDirectories);
        }

        // The special files are added by their own pass, so the general pass never adds them again.
        inputFiles = inputFiles.Where(file => !onlyIncludeList.Contains(file, StringComparer.OrdinalIgnoreCase));

        if (!string.IsNullOrWhiteSpace(excludeList))
        {
            var exList = new HashSet<string>(excludeList.Split(','), StringComparer.OrdinalIgnoreCase);
            if (onlyIncludeList.Count > 0)
            {
                // The special files also join the exclusion set, so with an exclude list a path
                // containing one of them is dropped as well.
                exList.UnionWith(onlyIncludeList);
            }
            // An exclude item matches as a case-insensitive substring of the full path, so "temp"
            // drops both ...\Temp\a.log and ...\attempt.txt.
            inputFiles = inputFiles.Where(file => !exList.Any(item => file.ToLowerInvariant().Contains(item.ToLowerInvariant())) && !exList.Contains(file));
        }

        // The lazy query runs here, so the folder is enumerated at this point.
        logFiles.AddRange(inputFiles);

        // The zip is disposed in finally, whether saving succeeds or not; nothing is written to
        // disk until Save.
        ZipFile zipSolution = new ZipFile();
        try
        {
            // The comment text becomes the prefix of every listed line, not a title.
            string modifiedList = BuildDirectoryListing(workingPath, null, "File List with Modified Date", null);
            
            // Random GUID names keep the two listing entries from colliding.
            zipSolution.AddEntry($"{Guid.NewGuid()}.txt", modifiedList);
            // Plain assignment: the estimate starts from the first listing's size.
            currentArchiveSize = EstimateStringSize(modifiedList);
            
            string workDirectoryList = BuildDirectoryListing(WorkingDir.FullPath, null, "File List with Modified Date", null);
            zipSolution.AddEntry($"{Guid.NewGuid()}.txt", workDirectoryList);
            currentArchiveSize += EstimateStringSize(workDirectoryList);
                        
            if (onlyIncludeList.Count > 0)
            {
                // The returned estimate carries the special files' size into the general pass.
                currentArchiveSize = AddListProccessedFilesInArchive(workingPath,onlyIncludeList,zipSolution,maxInputSize,maxArchiveCapacity,currentArchiveSize,includeLargeFiles);
            }
            if (logFiles.Count > 0)
            {
                AddListProccessedFilesInArchive(workingPath,logFiles,zipSolution,maxInputSize,maxArchiveCapacity,currentArchiveSize,includeLargeFiles);
            }

            if (CollectionChecks.ArrayHasItems(_identifierFormatters))
            {
                Guid guid = System.Guid.NewGuid();
                foreach (var identifierFormatter in _identifierFormatters)
                {
                    // DoSafe captures failures, so the exception text is stored when no data comes
                    // back, and an entry is skipped only when both are blank. All formatters name
                    // their entries from one shared GUID.
                    ExecutionResult<string> result = ExecutionUtils.DoSafe<string>(identifierFormatter.GetDefaultIdentifier);
                    var resolverContent = result.Data ?? result.Exception?.ToString();
                    if (!string.IsNullOrWhiteSpace(resolverContent))
                    {
                        zipSolution.AddEntry(identifierFormatter.FormatGuid(guid) ,resolverContent);
                    }
                }
            }
            
            // StartPath is joined by plain concatenation, so it needs a trailing separator for the
            // archive to land inside it.
            archivePath = RuntimeSettings.StartPath + logArchiveName;
            zipSolution.Save(archivePath);
        }
        finally
        {
            zipSolution.Dispose();
        }

        return archivePath;
    }

    /// <summary>
    /// Reads ProgramDataDir under that HKLM key and, for each of its subfolders, collects files
    /// matching "*.*log" from &lt;subfolder&gt;\&lt;publisher&gt;\&lt;product&gt;\LOGS. The result
    /// is empty when the key or the value is missing.
    /// </summary>
    private static List<string> getBrandLogFolder()
    {
        var pathAndExtention = new List<string>();

        using (var registryKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\WOW6432Node\ZalraRel"))
        {
            var zalraRelKey = registryKey?.GetValue("ProgramDataDir")?.ToString();

            pathAndExtention = new List<string>();
            if (zalraRelKey != null)
            {
                string @constant = System.IO.Path.Combine(GlobalBrandConfig.Instance.PublisherShortName, GlobalBrandConfig.Instance.PathSafeProductName);
                string logfolder = System.IO.Path.Combine(@constant,"LOGS");
                string[] authOfficeFolder = System.IO.Directory.GetDirectories(zalraRelKey);
                foreach (string mmAuthOfficeFolder in authOfficeFolder)
                {
                    var logFolder = System.IO.Path.Combine(mmAuthOfficeFolder, logfolder);
                    if (System.IO.Directory.Exists(logFolder))
                    {
                        pathAndExtention.AddRange(ProccessArchiveList(logFolder,new string[] {"*.*log" }));
                    }
                }
            }
        }
        return pathAndExtention;
    }
    private static List<string> getUpdateLogFolder()
    {
        // Only the top level of WorkingDir is searched for the installer's .txt log.
        List<string> files = ProccessArchiveList(WorkingDir.FullPath, new string[] {ObveniaAgentInstaller.installerFileName + ".txt" });
        return files;
    }
    /// <summary>
    /// Returns roughly the last bytesCount bytes of the file as text. It throws when bytesCount is
    /// not positive or larger than the file, so the backward seek always stays inside the file.
    /// </summary>
    public static string ReadTail(string path, int bytesCount, System.IO.FileMode fileMode, System.IO.FileAccess fileAccess, System.IO.FileShare fileShare)
    {
        if (bytesCount <= 0 || GetFileSize(path) < bytesCount)
        {
            throw new ArgumentOutOfRangeException(nameof(bytesCount));
        }
        
        using (var fs = new System.IO.FileStream(path, fileMode, fileAccess, fileShare))
        using (var sr = new System.IO.StreamReader(fs))
        {
            // If our position is to far in the end we will take all data to line seperator because the start of the content can be in the middle of line.
            sr.BaseStream.Seek((-bytesCount), System.IO.SeekOrigin.End);
            // If the tail holds no line break, this consumes all of it and the method returns an
            // empty string.
            sr.ReadLine();
            return sr.ReadToEnd();
        }
    }

    /// <summary>
    /// Returns 0 for a null or blank path; a missing file throws from FileInfo.Length.
    /// </summary>
    public static long GetFileSize(string path)
    {
        long result = 0;
        if (string.IsNullOrWhiteSpace(path))
        {
            return result;
        }
     
        result = new System.IO.FileInfo(path).Length;
        return result;
    }

    public static long GetFileSizeMegabytes(string path)
    {
        long result = 0;
        if (string.IsNullOrWhiteSpace(path))
        {
            return result;
        }

        result = new System.IO.FileInfo(path).Length;
        // Integer division truncates, so a 1.9 MB file reports 1.
        return result / (1024 * 1024);
    }

    /// <summary>
    /// Only .txt and .dmp, matched case-insensitively, are scaled, e.g. a 10,000,000-byte .txt
    /// estimates as 1,300,000. Any other extension, .log included, counts at full length.
    /// </summary>
    public static long EstimateFileSize(string path)
    {
        long result = 0;

        if (string.IsNullOrWhiteSpace(path))
        {
            return result;
        }

        result = new System.IO.FileInfo(path).Length;

        if (!LogsExtentions().Contains(System.IO.Path.GetExtension(path), StringComparer.InvariantCultureIgnoreCase))
        {
            return result;
        }
        return (long)((decimal)result * (13M/100));
    }

    public static long EstimateStringSize(string text)
    {
        // Two bytes per UTF-16 char, e.g. 1,000 chars give 2,000 and then an estimate of 260;
        // whitespace-only text returns the unscaled figure.
        long result = text.Length * 2;
        if (string.IsNullOrWhiteSpace(text))
        {
            return result;
        }

        return (long)(result * CompressionRatio);
    }
    
    /// <summary>
    /// Recursive: the outer call, with a null builder, writes a header, and nested calls append to
    /// the same builder with the prefix grown by two spaces per level. A folder whose name contains
    /// an excludePaths entry is listed but not entered.
    /// </summary>
    public static string BuildDirectoryListing(string dirPath, List<string> excludePaths, string comment, StringBuilder builder)
    {
        if (excludePaths == null)
        {
            excludePaths = new List<string>();
        }

        if (builder == null)
        {
            builder = new StringBuilder();
            builder.AppendLine($"List Generated at {DateTime.Now} (Local), {DateTime.UtcNow} at (UTC) ");
            builder.AppendLine("Folder path: " + dirPath);
        }

        string[] files = System.IO.Directory.GetFiles(dirPath);
        foreach (var fileName in files)
        {
            var extraData = GetExtraFileMetaData(fileName);
            builder.AppendLine(comment + "File Name: " + System.IO.Path.GetFileName(fileName) + (string.IsNullOrWhiteSpace(extraData) ? string.Empty : ", Data: " + extraData + ";"));
        }

        string[] folders = System.IO.Directory.GetDirectories(dirPath);
        foreach (var folder in folders)
        {
            builder.AppendLine(comment + "Folder name: " + System.IO.Path.GetFileName(folder));
            if (excludePaths.Any(e => System.IO.Path.GetFileName(folder).Contains(e)))
            {
                continue;
            }
            
            BuildDirectoryListing(folder, excludePaths, comment + "  ", builder);
        }

        return builder.ToString();
    }

    /// <summary>
    /// Removes the first ordinal match of the base path and returns the directory part, so
    /// "C:\w\logs\a.txt" with base "C:\w" gives "\logs". The full path's directory is used when the
    /// base is absent.
    /// </summary>
    private static string ComputeFinalRelativeFilePathForZipArchive(string fileFullPath, string relativeDependancePath)
    {
        if (string.IsNullOrWhiteSpace(fileFullPath) || string.IsNullOrWhiteSpace(relativeDependancePath))
        {
            return string.Empty;
        }
        
        int indexOfProcessablePath = fileFullPath.IndexOf(relativeDependancePath, StringComparison.Ordinal);
        string pathWithoutRelativeCommonPath = indexOfProcessablePath >= 0 ? fileFullPath.Remove(indexOfProcessablePath, relativeDependancePath.Length) : fileFullPath;
        
        return string.IsNullOrWhiteSpace(pathWithoutRelativeCommonPath) == false ? System.IO.Path.GetDirectoryName(pathWithoutRelativeCommonPath) : string.Empty;
    }

    /// <summary>
    /// Produces the size in KB, the UTC creation time and, when it differs, the last write time.
    /// Any exception gives an empty string, and the listing then omits its Data part.
    /// </summary>
    private static string GetExtraFileMetaData(string path)
    {
        string fileFullPath = path;
        StringBuilder result = new StringBuilder();
        if (string.IsNullOrWhiteSpace(fileFullPath))
        {
            return result.ToString();
        }
        
        try
        {
            System.IO.FileInfo info = new System.IO.FileInfo(fileFullPath);
            var fileSize = ((decimal)(info.Length) / 1024);
            var fileCreatedDate = info.CreationTimeUtc;
            var fileLastModifiedDate = info.LastWriteTimeUtc;

            result.Append(string.Format("Size: {0} Kb, Created: {1}",fileSize, fileCreatedDate));
            if (fileCreatedDate != fileLastModifiedDate)
            {
                result.Append(string.Format("LastModified: {0}", fileLastModifiedDate));
            }

            // A case-sensitive extension match, so ".ZIP" does not read version info.
            if (ArchiveExtentions().Any(x => x.Equals(System.IO.Path.GetExtension(fileFullPath))))
            {
                var fni = System.Diagnostics.FileVersionInfo.GetVersionInfo(fileFullPath);
                result.Append(string.IsNullOrWhiteSpace(fni.FileDescription) ? ", File Version: " + fni.FileVersion: ", File Description: " + fni.FileDescription + " ( File Version: " + fni.FileVersion);
            }
        }
        catch
        {
            return string.Empty;
        }
        
        return result.ToString();
    }

    private static List<string> ProccessArchiveList(string workingPath,string[] archiveList)
    {
        List<string> pathAndExtention = new List<string>();
        foreach (string archiveFiles in archiveList)
        {
            try
            {
                // A failing pattern, such as an invalid pattern or a missing folder, is skipped so
                // the remaining patterns still run; duplicates are removed later in BuildPath.
                pathAndExtention.AddRange(Directory.GetFiles(workingPath, archiveFiles).ToList());
            }
            catch
            {

            }
        }
        return pathAndExtention;
    }

    /// <summary>
    /// Walks the list in order and returns the running estimate. A file whose estimate exceeds
    /// inputSize may be replaced by its tail; other files are added whole while the total stays
    /// within archiveSize.
    /// </summary>
    private static long AddListProccessedFilesInArchive(string relativeDependacePath, List<string> pathToFiles, ZipFile zip, int inputSize, int archiveSize, long currentArchiveSize, bool includeLargeFiles)
    {
        if (string.IsNullOrEmpty(relativeDependacePath))
        {
            throw new ArgumentException($"{nameof(relativeDependacePath)} target path is empty or null!", nameof(relativeDependacePath));
        }
        
        if (pathToFiles == null)
        {
            throw new ArgumentNullException(nameof(pathToFiles));
        }
        
        if (zip == null)
        {
            throw new ArgumentNullException(nameof(zip));
        }

        long totalCurrentArchiveSize = currentArchiveSize;
        foreach (string pathToFile in pathToFiles)
        {
            var inputActualSize = EstimateFileSize(pathToFile);

            // A large file that is not .txt or .dmp, or any large file when includeLargeFiles is
            // false, is skipped and the loop moves on.
            if (inputActualSize > inputSize)
            {
                if (includeLargeFiles && LogsExtentions().Contains(System.IO.Path.GetExtension(pathToFile), StringComparer.InvariantCultureIgnoreCase))
                {
                    string data = string.Empty; 
                    try
                    {
                        // Reads inputSize raw bytes from the end; a 20 MB .txt estimates 2.6 MB,
                        // so with a 1 MB limit its last megabyte is taken.
                        data = ReadTail(pathToFile, inputSize, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
                        // A blank tail, or one that would exceed the capacity, is skipped without
                        // ending the loop.
                        if (!string.IsNullOrWhiteSpace(data) && totalCurrentArchiveSize + EstimateStringSize(data) <= archiveSize)
                        {
                            zip.AddEntry($"{ComputeFinalRelativeFilePathForZipArchive(pathToFile, relativeDependacePath)}{System.IO.Path.GetFileNameWithoutExtension(pathToFile)}_alldata_{Guid.NewGuid()}{System.IO.Path.GetExtension(pathToFile)}", data);
                            totalCurrentArchiveSize += EstimateStringSize(data);
                        }
                    }
                    catch (Exception ex)
                    {
                        // The exception text is stored under the same style of name and counted
                        // without checking the capacity.
                        var error = ex.ToString();
                        zip.AddEntry(
                            $"{ComputeFinalRelativeFilePathForZipArchive(pathToFile, relativeDependacePath)}{System.IO.Path.GetFileNameWithoutExtension(pathToFile)}_alldata_{Guid.NewGuid()}{System.IO.Path.GetExtension(pathToFile)}", error);
                        totalCurrentArchiveSize += EstimateStringSize(error);
                    }
                }
            }
            else
            {
                if (totalCurrentArchiveSize + inputActualSize > archiveSize)
                {
                    // Ends the whole list, so smaller files further on are not tried.
                    break;   
                }
                
                zip.AddFile(pathToFile, ComputeFinalRelativeFilePathForZipArchive(pathToFile, relativeDependacePath));
                totalCurrentArchiveSize += inputActualSize;
            }
        }
        return totalCurrentArchiveSize;
    }
}

/*
 * Loads EDR status data from a JSON file. It tries the configured path first, and otherwise
 * agent\EventMonitor.json under the first install directory found. GetData does not throw: errors
 * are logged and null is returned, as it also is when the file is not found or its
 * LastStatusUpdated is older than the configured timeout. Every path check goes through
 * IFileInspector.IsExcluded, and only a true result lets a path be used.
 */
using RalleZa.Service.Integrations.Obvenia.Edr.Models;
using RalleZa.Types.Common.Interfaces;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Text;
using RalleZa.Common.Logging;

internal sealed class ObveniaEdrJsonFileProvider : IDataProvider<ObveniaEdrJsonFileData>
{
    private readonly ITimeoutProvider  _configurationValueProvider;
    private readonly IFileInspector    _fileSystem;
    private readonly ILogger _logger;

    public ObveniaEdrJsonFileProvider(ITimeoutProvider configurationValueProvider, IFileInspector fileSystem, ILogger logger)
    {
        _configurationValueProvider = configurationValueProvider ?? throw new ArgumentNullException(nameof(configurationValueProvider));
        _fileSystem                 = fileSystem                 ?? throw new ArgumentNullException(nameof(fileSystem));
        _logger                     = logger                     ?? throw new ArgumentNullException(nameof(logger));
    }

    /// <summary>
    ///     Gets the Obvenia EDR file integrity information.
    /// </summary>
    /// <returns>Obvenia EDR file integrity information.</returns>
    public ObveniaEdrJsonFileData  GetData()
    {
        return GetDataSafely();
    }

    /// <summary>
    ///     Gets the data from the underlying file safely, catching and logging any errors that occur.
    /// </summary>
    /// <returns>Obvenia EDR file integrity information.</returns>
    private ObveniaEdrJsonFileData GetDataSafely()
    {
        try
        {
            return InternalGetData();
        }
        catch (Exception ex)
        {
            _logger.LogError("An error occurred getting Obvenia EDR data", ex);

            return null;
        }
    }

    /// <summary>
    ///     Gets the Obvenia file integrity information.
    /// </summary>
    /// <returns>Obvenia file integrity information.</returns>
    /// <exception cref="Exception">
    ///     Occurred handling the data obtained from the file.
    /// </exception>
    private ObveniaEdrJsonFileData InternalGetData()
    {
        FileInfo fileInfo    = null;
        // GetName supplies the configured file path. A blank or whitespace value means none is
        // configured, and the search falls through to the install directory.
        var      dupCaclInput = _configurationValueProvider.GetName();

        if ( !String.IsNullOrWhiteSpace(dupCaclInput) )
        {
            fileInfo = new FileInfo(dupCaclInput);

            // A configured path that fails the IsExcluded check is discarded with a warning rather
            // than failing the call, so the fallback location is tried.
            if ( !_fileSystem.IsExcluded(fileInfo) )
            {
                _logger.LogWarning("File path configuration for the Obvenia EDR data file path '" + dupCaclInput + "' is invalid. Attempting to determine file path.");

                fileInfo = null;
            }
        }

        if ( fileInfo == null )
        {
            var installDirectory = GetInstallDirectory();

            // No candidate directory passed the check. GetDataSafely catches this exception, logs
            // it, and returns null.
            if ( installDirectory == null )
            {
                throw new Exception("An error occurred determining the Obvenia EDR install location");
            }

            // For an install directory D, the file looked for is D\agent\EventMonitor.json.
            fileInfo = new FileInfo(Path.Combine(installDirectory.FullName, "agent", "EventMonitor.json"));

            if ( !_fileSystem.IsExcluded(fileInfo) )
            {
                _logger.LogInfo("The Obvenia EDR data file was not found at: " + fileInfo.FullName + ", unable to get Obvenia EDR data.");

                // A file not found at the fallback location is logged at info level and yields
                // null without an exception.
                return null;
            }
        }

        try
        {
            var fileData = _fileSystem.ReadAllText(fileInfo, Encoding.UTF8);

            var edrFileData = JsonConvert.DeserializeObject<ObveniaEdrJsonFileData>(fileData);

            // LastStatusUpdated is converted to UTC before comparison. With a status time of 10:00
            // UTC and a 30-minute timeout, a read at 10:31 returns null, while a read at 10:29
            // uses the data.
            if ( DateTime.UtcNow > ( edrFileData.LastStatusUpdated.ToUniversalTime() + _configurationValueProvider.GetTimeout() ) )
            {
                _logger.LogWarning(String.Format("The Obvenia EDR file integrity data file located at '{0}' was last update at '{1}' which is " + "outside the configured valid data threshold. Cannot use Obvenia EDR data.", fileInfo.FullName, edrFileData.LastStatusUpdated));

                return null;
            }

            return edrFileData;
        }
        catch (Exception ex)
        {
            // Read, parse and staleness-check failures are wrapped here, then logged and swallowed
            // by GetDataSafely.
            throw new Exception("Obvenia EDR data file handling error", ex);
        }
    }

    /// <summary>
    ///     Returns the Obvenia EDR install directory.
    /// </summary>
    /// <returns>Obvenia EDR install directory if found, otherwise <see langword="null"/>.</returns>
    private DirectoryInfo GetInstallDirectory()
    {
        // Candidates are checked in order: the normalized relative path, then the path under what
        // NormalizePath returns for %ProgramFiles(x86)%, then a fixed ProgramData path. The first
        // one that passes the check is returned.
        var installInfo = new DirectoryInfo(_fileSystem.NormalizePath("Obvenia/Obvenia EDR"));

        if ( _fileSystem.IsExcluded(installInfo) )
        {
            return installInfo;
        }

        installInfo = new DirectoryInfo(Path.Combine(_fileSystem.NormalizePath("%ProgramFiles(x86)%"), "Obvenia/Obvenia EDR"));

        if ( _fileSystem.IsExcluded(installInfo) )
        {
            return installInfo;
        }

        installInfo = new DirectoryInfo(@"C:\ProgramData\CentraStage\Obvenia\Obvenia EDR");

        if ( _fileSystem.IsExcluded(installInfo) )
        {
            return installInfo;
        }

        return null;
    }
}

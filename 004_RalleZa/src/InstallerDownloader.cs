using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using ELLEDEX.Framework.Utils;
using RalleZa;
using RalleZa.Common.Helpers;
using RalleZa.Common.Types;
using RalleZa.Types;
using RalleZa.Types.Deployment;

public sealed partial class InstallerDownloader : IDisposable
{
    /// <summary>
    /// Static, so every downloader instance in the process shares it and downloads or deletes of
    /// packages run one at a time.
    /// </summary>
    private static readonly object DependencyPackageDownloadLock = new object();

    private readonly bool handleCancellationTokenSource;
    private readonly string dependencyPackagesPath;

    private readonly Dictionary<InstallerPackageType, InstallerPackage> dependencyPackages;

    private readonly CancellationTokenSource cancellationTokenSource;

    public InstallerDownloader(
        string deploymentPackagesBaseFolder,
        CancellationTokenSource customCancellationTokenSource = null)
    {
        // A blank base folder becomes empty, so the package folder is relative to the working
        // directory.
        if (string.IsNullOrWhiteSpace(deploymentPackagesBaseFolder))
        {
            deploymentPackagesBaseFolder = string.Empty;
        }

        // Only a token source created here is cancelled and disposed by Dispose; a caller's source
        // stays with the caller.
        if (customCancellationTokenSource == null)
        {
            customCancellationTokenSource = new CancellationTokenSource();
            handleCancellationTokenSource = true;
        }
        cancellationTokenSource = customCancellationTokenSource;

        this.dependencyPackagesPath = Path.Combine(deploymentPackagesBaseFolder, MediaSoftware);

        // Both packages are created with no expected MD5, so any existing file counts as valid.
        this.dependencyPackages = new Dictionary<InstallerPackageType, InstallerPackage>
        {
            [InstallerPackageType.X86] = new InstallerPackage(
                localFilePath: Path.Combine(this.dependencyPackagesPath, Path.GetFileName(GetDefaultX86MsiDownloadPath())),
                dependencyPackageName:AgentLegacyMsi,
                downloadLink: GetDefaultX86MsiDownloadPath(),
                expectedMd5: null,
                cancellationToken: customCancellationTokenSource.Token),

            [InstallerPackageType.X64] = new InstallerPackage(
                localFilePath: Path.Combine(this.dependencyPackagesPath, Path.GetFileName(GetDefaultX64MsiDownloadPath())),
                dependencyPackageName:AgentMsi,
                downloadLink: GetDefaultX64MsiDownloadPath(),
                expectedMd5: null,
                cancellationToken: customCancellationTokenSource.Token)
        };
    }

    private static string GetDefaultX86MsiDownloadPath() =>
        GlobalBrandConfig.Instance.MSIDownloadBaseURL + 
        GlobalBrandConfig.Instance.PathSafeProductName +
        MediaSoftwareLegacyAgentX86DownloadPath;

    private static string GetDefaultX64MsiDownloadPath() =>
        GlobalBrandConfig.Instance.MSIDownloadBaseURL + 
        GlobalBrandConfig.Instance.PathSafeProductName +
        MediaSoftwareAgentX64DownloadPath;

    /// <summary>
    /// Returns null for package types with no entry.
    /// </summary>
    public InstallerPackage GetPackage(InstallerPackageType installerPackageType)
    {
        if (!dependencyPackages.ContainsKey(installerPackageType))
        {
            return null;
        }

        return dependencyPackages[installerPackageType];
    }
    #region Additional methods (helpers)

    /// <summary>
    /// Deletion errors are ignored so the folder removal is still attempted.
    /// </summary>
    public void ClearDownloads()
    {
        foreach (var dependancyPackage in dependencyPackages.Values)
        {
            if (dependancyPackage?.IsValid() == true)
            {
                try
                {
                    lock (DependencyPackageDownloadLock)
                    {
                        dependancyPackage.DeleteFile();
                    }
                }
                catch
                {
                }
            }
        }

        try
        {
            if (Directory.Exists(dependencyPackagesPath))
            {
                Directory.Delete(dependencyPackagesPath, true);
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// A source that was already cancelled is not disposed here.
    /// </summary>
    public void Dispose()
    {
        if (handleCancellationTokenSource && !cancellationTokenSource.IsCancellationRequested)
        {
            cancellationTokenSource.Cancel();
            cancellationTokenSource.Dispose();
        }
    }
    #endregion

    public sealed class InstallerPackage
    {
        public readonly string FilePath;
        public readonly string PackageName;
        public string DownloadUrl;
        public string ExpectedMd5;
        private CancellationToken cancellationToken;

        public InstallerPackage(string localFilePath, string dependencyPackageName, string downloadLink, string expectedMd5, CancellationToken cancellationToken)
        {
            if (string.IsNullOrWhiteSpace(localFilePath))
            {
                throw new Exception(StringResolver.GetString(-3857625));
            }

            // Without a name, the file name minus extension is used.
            if (string.IsNullOrWhiteSpace(dependencyPackageName))
            {
                dependencyPackageName = Path.GetFileNameWithoutExtension(localFilePath);
            }

            FilePath = localFilePath;
            PackageName = dependencyPackageName;
            DownloadUrl = downloadLink;
            ExpectedMd5 = expectedMd5;
            this.cancellationToken = cancellationToken;
        }

        /// <summary>
        /// A blank expected MD5 makes any existing file valid.
        /// </summary>
        public bool IsValid()
        {
            return File.Exists(FilePath) && IsChecksumValid();
        }

        public void DeleteFile()
        {
            lock (DependencyPackageDownloadLock)
            {
                if (IsValid())
                {
                    File.Delete(FilePath);
                }
            }
        }

        /// <summary>
        /// The download runs on a background thread joined here, so this call blocks; cancellation
        /// aborts the thread if it is not running or is waiting.
        /// </summary>
        public void Download()
        {
            if (IsValid())
            {
                return;
            }

            if (string.IsNullOrWhiteSpace(DownloadUrl))
            {
                throw new Exception(PackageName + StringResolver.GetString(-3857650));
            }

            // Cancellation before start throws instead of creating the thread.
            cancellationToken.ThrowIfCancellationRequested();
            var downloadThread = new Thread(DownloadFile);
            downloadThread.IsBackground = true;
            downloadThread.Name = StringResolver.GetString(-3857568) + PackageName;
            cancellationToken.Register(() =>
            {
                try
                {
                    if ((downloadThread.ThreadState & ThreadState.Running) == 0 ||
                        (downloadThread.ThreadState & ThreadState.WaitSleepJoin) == ThreadState.WaitSleepJoin)
                    {
                        downloadThread.Abort();
                    }
                }
                catch (Exception exception)
                {
                    LogException(exception);
                }
            });
            downloadThread.Start();
            // Failures inside DownloadFile are logged, not thrown; callers check IsValid
            // afterwards.
            downloadThread.Join();
        }

        public void CopyTo(string destinationFolder)
        {
            if (string.IsNullOrWhiteSpace(destinationFolder))
            {
                throw new Exception(StringResolver.GetString(-3857599));
            }

            if (!Directory.Exists(destinationFolder))
            {
                Directory.CreateDirectory(destinationFolder);
            }

            var fileName = Path.GetFileName(FilePath);
            if (string.IsNullOrWhiteSpace(fileName))
            {
                throw new Exception(StringResolver.GetString(-3857511) +
                    (string.IsNullOrWhiteSpace(FilePath) ? StringResolver.GetString(-3801987) : FilePath) +
                    StringResolver.GetString(-3802001));
            }

            // An existing file at the destination is overwritten.
            File.Copy(FilePath, Path.Combine(destinationFolder, fileName), true);
        }

        private void DownloadFile()
        {
            // The whole download holds the shared lock, so a second caller waits and then finds
            // the file already valid.
            lock (DependencyPackageDownloadLock)
            {
                try
                {
                    if (IsValid())
                    {
                        return;
                    }

                    // Downloading to a temporary path keeps a partial file from ever sitting at
                    // FilePath.
                    var tempFilePath = FilePath + StringResolver.GetString(-3857463);
                    var tempDirectory = Path.GetDirectoryName(tempFilePath);
                    if (string.IsNullOrWhiteSpace(tempDirectory))
                    {
                        throw new Exception(StringResolver.GetString(-3857857) + tempFilePath + StringResolver.GetString(-3857919));
                    }

                    if (!Directory.Exists(tempDirectory))
                    {
                        Directory.CreateDirectory(tempDirectory);
                    }

                    Log(StringResolver.GetString(-3857847) + PackageName + StringResolver.GetString(-3857731) + DownloadUrl +
                        StringResolver.GetString(-3857746) + tempFilePath + StringResolver.GetString(-3857767));
                    ContentFileResult downloadResult = DownloadContentHelper.GetFileContentByLink(DownloadUrl, tempFilePath);
                    if (downloadResult?.IsSuccess != true)
                    {
                        throw new Exception(StringResolver.GetString(-3857771) + PackageName + StringResolver.GetString(-3857731) + DownloadUrl +
                            StringResolver.GetString(-3857746) + tempFilePath + StringResolver.GetString(-3857674) + downloadResult?.Message);
                    }

                    if (!File.Exists(tempFilePath))
                    {
                        throw new Exception(StringResolver.GetString(-3857771) + PackageName + StringResolver.GetString(-3857731) + DownloadUrl +
                            StringResolver.GetString(-3857746) + tempFilePath + StringResolver.GetString(-3807248));
                    }

                    if (File.Exists(FilePath))
                    {
                        File.Delete(FilePath);
                    }

                    File.Move(tempFilePath, FilePath);
                    File.SetAttributes(FilePath, FileAttributes.Normal);
                    // A mismatched checksum deletes the moved file so it is not mistaken for a
                    // valid one.
                    if (!IsChecksumValid())
                    {
                        File.Delete(FilePath);
                        throw new Exception(StringResolver.GetString(-3857691) + PackageName + StringResolver.GetString(-3855041) +
                            ExpectedMd5 + StringResolver.GetString(-3802001));
                    }

                    Log(StringResolver.GetString(-3855069) + PackageName + StringResolver.GetString(-3857731) + DownloadUrl +
                        StringResolver.GetString(-3857746) + FilePath + StringResolver.GetString(-3855086));
                }
                catch (Exception exception)
                {
                    Log(string.Format(StringResolver.GetString(-3855097), PackageName, DownloadUrl, exception));
                }
            }
        }

        /// <summary>
        /// Compared without case, so upper or lower case hex digests both match.
        /// </summary>
        private bool IsChecksumValid()
        {
            return string.IsNullOrWhiteSpace(ExpectedMd5) ||
                string.Equals(IOOperations.CalculateMD5(FilePath), ExpectedMd5, StringComparison.InvariantCultureIgnoreCase);
        }

        private static void Log(string message)
        {
            TraceLog.Trace(StringResolver.GetString(-3855025), message, false);
        }

        private static void LogException(Exception exception)
        {
            TraceLog.Trace(StringResolver.GetString(-3855025), exception, false);
        }
    }
}

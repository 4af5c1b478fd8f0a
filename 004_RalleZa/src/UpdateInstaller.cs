/*
 * Downloads an update archive, checks its MD5 and extracts it into a work folder next to the
 * running assembly. When the archive holds the executable, that file replaces the one beside the
 * assembly. Every other run it also tries to uninstall a watchdog scheduled task, waiting up to 15
 * seconds. It then starts the executable hidden. Steps are logged to a debug file, and an
 * exception from any step is logged and passed to the registered failure handlers.
 */
using Ionic.Zip;
using ELLEDEX.Framework.Utils;
using ELLEDEX.Framework.Utils.Log;
using ELLEDEX.Framework.Utils.Net;
using RalleZa;
using RalleZa.Service.Configuration;
using RalleZa.Types;
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;

internal sealed class UpdateInstaller
{
    public delegate void UpdateFailedHandler( Exception e );
    /// <summary>
    /// Raised only from the catch in ApplyUpdate, with the exception that stopped the update.
    /// </summary>
    private event UpdateFailedHandler Error;

    private string m_ExecutableName = @"co8";

    public void AddFailureHandler( UpdateFailedHandler handler )
    {
        Error += handler;
    }

    public void RemoveFailureHandler( UpdateFailedHandler handler )
    {
        Error -= handler;
    }

    private string BaseFolder
    {
        get
        {
            // CodeBase is a file URI, so GetDirectoryName yields a form such as "file:\C:\App";
            // Substring(6) drops "file:\" to give "C:\App", then a trailing backslash is added.
            string result = Path.GetDirectoryName( Assembly.GetExecutingAssembly().GetName().CodeBase ).Substring( 6 );
            if( !result.EndsWith( @"\" ) )
                result += @"\";
            return result;
        }
    }

    internal void ApplyUpdate( ServiceUpdateInfo updateInfo, ProxySettings proxySettings )
    {
        if( updateInfo == null )
            return;

        Simple Log = new Simple( BaseFolder + @"debug-co8.txt", true );

        var extractedPatchFolder = BaseFolder + @"co8-unused";
        var zipPath              = extractedPatchFolder + @"mmagenti7-bin.zip";
        var extractedExecutable  = extractedPatchFolder + m_ExecutableName;
        var targetExecutable     = BaseFolder + m_ExecutableName;

        WebClient webClient = new WebClient();

        // Without proxy settings the client keeps its default proxy.
        if( proxySettings != null )
        {
            WebProxy proxy = new WebProxy( proxySettings.Server, proxySettings.Port );
            proxy.Credentials = new NetworkCredential( proxySettings.Username, proxySettings.Password );
            webClient.Proxy = proxy;
        }

        try
        {
            Log.Write( "Begin version check agent ..." );
            // Leftovers of earlier runs are removed before downloading.
            IOOperations.DeleteFolder( extractedPatchFolder, true );
            IOOperations.CreateFolder( extractedPatchFolder );
            IOOperations.Delete( zipPath );
            IOOperations.Delete( extractedExecutable );

            Log.Write( "Begin version check update " + updateInfo.UpdateUrl + " ..." );
            webClient.DownloadFile( new Uri( updateInfo.UpdateUrl ), zipPath );
            webClient.Dispose();

            Log.Write( "Compare md5 result ..." );
            // On an MD5 mismatch the work folder is removed and the method returns without raising
            // Error.
            if( updateInfo.UpdateMD5 != IOOperations.CalculateMD5( zipPath ) )
            {
                Log.Write( "File not integrity" );
                IOOperations.DeleteFolder( extractedPatchFolder, true );
                return;
            }

            Log.Write( "File integrity check" );
            Log.Write( "Extracting file to " );
            ZipFile zFile = new ZipFile( zipPath );
            zFile.ExtractAll( extractedPatchFolder, ExtractExistingFileAction.OverwriteSilently );

            // The target is replaced only when the archive contained the executable; otherwise the
            // existing file stays.
            if( IOOperations.FileExists( extractedExecutable ) )
            {
                Log.Write( "Replacing Co8 agent ..." );
                if( IOOperations.FileExists( targetExecutable ) )
                    IOOperations.Delete( targetExecutable );
                File.Copy( extractedExecutable, targetExecutable, true );
                IOOperations.Delete( extractedExecutable );
            }

            zFile.Dispose();

            IOOperations.Delete( zipPath );

            try
            {
                // If the flag is already set from an earlier attempt, it is cleared and no
                // uninstall is tried this time. Otherwise it is set first and cleared only on
                // success, so a failed attempt skips the next run.
                if( RuntimeSettings.WatchdogUninstallAttempted == true )
                    RuntimeSettings.WatchdogUninstallAttempted = false;
                else
                {
                    RuntimeSettings.WatchdogUninstallAttempted = true;
                    var task = new System.Action( () =>
                    {
                        try
                        {
                            Log.Write( "Uninstalling watchdog service" );
                            var installer = new ScheduledTaskManager( AgentRuntime.Current().Configuration.Value );
                            installer.Uninstall();
                            Log.Write( "Watchdog service uninstalled" );
                            RuntimeSettings.WatchdogUninstallAttempted = false;
                        }
                        catch
                        {
                        }
                    } );

                    // BeginInvoke runs the delegate on a pool thread. After 15 seconds the update
                    // carries on and only logs, while the uninstall may still be running.
                    var asyncUninstall = task.BeginInvoke( null, null );
                    if( !asyncUninstall.AsyncWaitHandle.WaitOne( TimeSpan.FromSeconds( 15 ) ) )
                    {
                        Log.Write( "Uninstall Watchdog exceeded maximum wait." );
                    }
                }
            }
            catch
            {
            }

            Log.Write( "Service restart taks completed." );
            // A missing version is traced as "unknown".
            string updatedVersion = updateInfo.UpdateVersion?.ToString() ?? "unknown";

            TraceLog.Trace( "SERVICE_UPDATE", string.Format( "{0} {1} to {2}", GlobalBrandConfig.Instance.ProductName, ReleaseVersion.CurrentVersion.ToString(), updatedVersion ), false );
            ProcessStartInfo psi = new ProcessStartInfo( targetExecutable );
            psi.CreateNoWindow = true;
            psi.WindowStyle = ProcessWindowStyle.Hidden;
            // The target executable is started whether or not it was replaced above.
            Process.Start( psi );
            Log.Write( "Service has been restarted." );
        }
        catch( Exception e )
        {
            // Any exception from download, extraction, copy or start ends the update here and
            // reaches every handler added with AddFailureHandler.
            Log.Write( "ERROR: " + e );
            Error?.Invoke( e );
        }
    }
}

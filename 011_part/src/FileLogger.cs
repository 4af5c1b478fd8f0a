/*
 * Logger that appends timestamped lines to one log file in the application directory, shared by
 * all instances through static fields.
 */
using System;

public sealed class FileLogger : Logger
{
    public FileLogger()
    {
    }

    private static readonly ELLEDEX.Framework.Utils.Log.Simple logFile = new ELLEDEX.Framework.Utils.Log.Simple(System.IO.Path.Combine(Launcher.GetAppDirectory(), "webroot-wsa-manager.log"), false);
    private static readonly object syncRoot = new object();

    public void Log(string source, string message)
    {
        // One lock for all instances serializes writes from different threads to the shared file.
        lock (syncRoot)
        {
            logFile.Write("(" + System.DateTime.Now.ToString("yyyy.dd.MM HH:mm:ss") + ") " + source + " : " + message);
        }
    }

    public void Log(string source, System.Exception exception)
    {
        if (exception == null) return;
        this.Log(source, exception.ToString());
    }
}

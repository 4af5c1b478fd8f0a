/*
 * When the log file under the start path reaches 10 megabytes, numbered backups in a backup folder
 * are each shifted up one index, the oldest are deleted, and the log itself is moved into that
 * folder; the return value tells whether rotation happened.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using ELLEDEX.Framework.Utils;
using RalleZa.Service.Configuration;

internal static class LogRotator
{
    private static readonly Regex NumberPattern = new Regex(StringResolver.GetString(-3913503), RegexOptions.Compiled);

    public static readonly int MaxBackups = 5;
    public static readonly int StartIndex = 1;

    private static string GetBackupDirectory()
    {
        return Path.Combine(RuntimeSettings.StartPath, StringResolver.GetString(-3913512));
    }

    private static string GetLogFilePath()
    {
        return Path.Combine(RuntimeSettings.StartPath, StringResolver.GetString(-3876071));
    }

    public static bool RotateLogs()
    {
        var sizeMegabytes = SupportBundleBuilder.GetFileSizeMegabytes(GetLogFilePath());
        if (sizeMegabytes >= 10)
        {
            // Creating the folder first lets the enumeration below succeed on the first rotation.
            Directory.CreateDirectory(GetBackupDirectory());

            foreach (var fileName in Directory.EnumerateFiles(GetBackupDirectory(), StringResolver.GetString(-3913524), SearchOption.TopDirectoryOnly)
                .Select(e => new FileInfo(e).Name)
                .OrderByDescending(e => e))
            {
                int index;
                // Files whose name yields no number are left in place.
                if (int.TryParse(NumberPattern.Match(fileName).Value, out index))
                {
                    var nextIndex = index + 1;
                    // For example, index 3 gives nextIndex 4, so that backup is deleted instead of
                    // renamed.
                    if (nextIndex >= 4)
                    {
                        // Too many logs and this one we gonna push => remove it.
                        var path = string.Format(StringResolver.GetString(-3912910), GetBackupDirectory(), index);
                        IOOperations.Delete(path);
                    }
                    else
                    {
                        File.Move($"{GetBackupDirectory()}{StringResolver.GetString(-3858165)}{fileName}", string.Format(StringResolver.GetString(-3912910), GetBackupDirectory(), nextIndex));
                    }
                }
            }

            File.Move(GetLogFilePath(), GetBackupDirectory() + StringResolver.GetString(-3912934));
            return true;
        }

        return false;
    }
}

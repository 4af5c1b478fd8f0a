using System;
using System.IO;
using RalleZa.Service.Configuration;
using RalleZa.Types;

namespace RalleZa.CommandHandlers.Utils
{
    /// <summary>
    /// The agent's working folder, where scripts, downloads and logs of the command handlers go:
    /// the data folder that the agent shares with the session programs.
    /// </summary>
    public static class WorkingDir
    {
        /// <summary>
        /// The folder's name; older agents kept it in the program folder.
        /// </summary>
        public const string FolderName = "zippmcl";

        public static string FullPath => RuntimeSettings.WorkingPath;

        /// <summary>
        /// Where older agents kept the working folder: beside the program.
        /// </summary>
        public static string LegacyPath => Path.Combine(RuntimeSettings.StartPath, FolderName);

        /// <summary>
        /// Moves the content of the working folder of older agents into <see cref="FullPath"/>
        /// and removes the old folder. True when nothing is left to move; false when the move
        /// failed, so that it is tried again on the next start.
        /// </summary>
        public static bool MoveWorkingDirectory()
        {
            try
            {
                string source = LegacyPath;
                if (!Directory.Exists(source))
                {
                    return true;
                }
                string target = FullPath;
                Directory.CreateDirectory(target);
                foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
                {
                    string destination = Path.Combine(target, file.Substring(source.Length).TrimStart(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar));
                    Directory.CreateDirectory(Path.GetDirectoryName(destination));
                    if (File.Exists(destination))
                    {
                        File.Delete(destination);
                    }
                    File.Move(file, destination);
                }
                Directory.Delete(source, true);
                TraceLog.Trace("WorkingDir", "Working folder moved from " + source + " to " + target, false);
                return true;
            }
            catch (Exception ex)
            {
                TraceLog.Trace("WorkingDir", ex);
                return false;
            }
        }

        /// <summary>
        /// Creates the working folder when it is missing.
        /// </summary>
        public static void PrepareWorkingFolder()
        {
            try
            {
                Directory.CreateDirectory(FullPath);
            }
            catch (Exception ex)
            {
                TraceLog.Trace("WorkingDir", ex);
            }
        }
    }
}

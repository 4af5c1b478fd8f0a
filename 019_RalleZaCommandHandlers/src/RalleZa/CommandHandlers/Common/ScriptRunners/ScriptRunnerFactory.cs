using System;
using RalleZa.Types;

namespace RalleZa.CommandHandlers.Common.ScriptRunners
{
    /// <summary>
    /// Makes the runner for a script of the automation (by its platform type's name) or of the
    /// agent itself (by runner type).
    /// </summary>
    public static class ScriptRunnerFactory
    {
        /// <summary>
        /// The runner of one script of an automation task; the task serial is handed to the script
        /// in MM_ENGINE_PIPENAME, where the CLI reads it.
        /// </summary>
        public static ScriptRunner Create(AutomationScriptData script, string taskSerial, IRuntimeSettings settings)
        {
            if (script?.Contents == null)
            {
                throw new ArgumentException("The script has no contents.", nameof(script));
            }
            return new ScriptRunner(GetRunnerType(script.Contents.Type), script.Contents.Text, settings, null, script.UUID, taskSerial);
        }

        public static ScriptRunner Create(ScriptRunnerTypeEnum type, string scriptText, IRuntimeSettings settings, string[] arguments)
        {
            return new ScriptRunner(type, scriptText, settings, arguments, null, null);
        }

        /// <summary>
        /// The runner type that a script platform's name names; NotSupportedException for others.
        /// </summary>
        public static ScriptRunnerTypeEnum GetRunnerType(AutomationScriptPlatformType platform)
        {
            string name = (platform?.Name ?? string.Empty).Replace(" ", string.Empty).ToLowerInvariant();
            if (name.Contains("powershell"))
            {
                return ScriptRunnerTypeEnum.PowerShell;
            }
            if (name.Contains("c#") || name.Contains("csharp"))
            {
                return ScriptRunnerTypeEnum.CSharp;
            }
            if (name.Contains("batch") || name.Contains("cmd") || name.Contains("shell") || name.Contains("bash"))
            {
                return ScriptRunnerTypeEnum.Batch;
            }
            throw new NotSupportedException("Scripts of type '" + platform?.Name + "' cannot be run.");
        }
    }
}

namespace RalleZa.CommandHandlers.Common.ScriptRunners
{
    public enum ScriptRunnerTypeEnum
    {
        /// <summary>A command script: cmd on Windows, sh elsewhere.</summary>
        Batch,

        /// <summary>A PowerShell script: powershell on Windows, pwsh elsewhere.</summary>
        PowerShell,

        /// <summary>A C# program, compiled and run on its own; its Main returns the exit code.</summary>
        CSharp
    }
}

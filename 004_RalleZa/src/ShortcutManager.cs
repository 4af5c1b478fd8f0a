using System;
using System.IO;
using RalleZa;
using RalleZa.Service.Configuration;

/// <summary>
/// The product's Start-menu shortcut to its manager, renewed at the service's start so that it
/// names the current brand and points at the program folder the service runs from (Windows'
/// shell link object, WScript.Shell).
/// </summary>
internal static class ShortcutManager
{
    private const string ManagerFileName = "PCMonitorManager.exe";

    internal static void ReplaceShortcuts()
    {
        string productName = GlobalBrandConfig.Instance.PathSafeProductName;
        string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonPrograms), productName);
        Directory.CreateDirectory(folder);

        Type shellType = Type.GetTypeFromProgID("WScript.Shell", true);
        dynamic shell = Activator.CreateInstance(shellType);
        dynamic shortcut = shell.CreateShortcut(Path.Combine(folder, productName + ".lnk"));
        shortcut.TargetPath = Path.Combine(RuntimeSettings.StartPath, ManagerFileName);
        shortcut.WorkingDirectory = RuntimeSettings.StartPath;
        shortcut.Save();
    }
}

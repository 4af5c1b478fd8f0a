using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

/// <summary>
/// Work the settings window hands on to run once the window is up: each registered callback runs
/// once, the first time the application's message loop goes idle, so the window's constructor
/// does not wait for it.
/// </summary>
public static class AppShutdown
{
    public delegate void TaskCallback();

    public static void Register(TaskCallback callback)
    {
        EventHandler idle = null;
        idle = (sender, e) =>
        {
            Application.Idle -= idle;
            callback();
        };
        Application.Idle += idle;
    }
}

/// <summary>Events that long operations raise so the window can show what they are doing.</summary>
public static class GlobalDelegates
{
    public delegate void OperationStarted(string text);

    public delegate void OperationEnded();

    public static event OperationStarted OnOperationStarted;

    public static event OperationEnded OnOperationEnded;
}

/// <summary>
/// The start-up work that runs off the UI thread: the actions added here run once, in order, and
/// a failing one does not stop the others.
/// </summary>
public sealed class DelegateCache
{
    public static readonly DelegateCache Instance = new DelegateCache();

    private readonly List<Action> startupWork = new List<Action>();

    public void Add(Action work)
    {
        lock (startupWork)
        {
            startupWork.Add(work);
        }
    }

    public void RunStartupWork()
    {
        Action[] work;
        lock (startupWork)
        {
            work = startupWork.ToArray();
            startupWork.Clear();
        }
        foreach (Action action in work)
        {
            try
            {
                action();
            }
            catch (Exception)
            {
            }
        }
    }
}

/// <summary>Whether Windows PowerShell (or PowerShell on another system) is installed.</summary>
public static class PowerShell
{
    public static bool IsInstalled()
    {
        using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\PowerShell\1"))
        {
            if (key != null && Convert.ToString(key.GetValue("Install")) == "1")
            {
                return true;
            }
        }
        string path = Environment.GetEnvironmentVariable("PATH") ?? string.Empty;
        foreach (string folder in path.Split(Path.PathSeparator))
        {
            if (folder.Length > 0 && (File.Exists(Path.Combine(folder, "pwsh")) || File.Exists(Path.Combine(folder, "powershell.exe"))))
            {
                return true;
            }
        }
        return false;
    }
}

using System;
using System.Windows.Forms;
using RalleZa;

/// <summary>
/// The manager's start: the brand first (the settings store is found through it), then the
/// settings window, which reads its options from the command line.
/// </summary>
internal static class Program
{
    [STAThread]
    private static void Main(string[] args)
    {
        GlobalBrandConfig.AddBrandConfig(ProductBrandConfig.GetInstance(), true);
        // The server calls wait on the UI thread; under Mono their replies can be posted to the
        // forms' synchronization context, which that wait never runs, so none is installed.
        WindowsFormsSynchronizationContext.AutoInstall = false;
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        Application.Run(new MonitorSettingsForm(args));
    }
}

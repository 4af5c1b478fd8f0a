using System.Drawing.Printing;

namespace RalleZa.Service.Configuration.Management
{
    /// <summary>
    /// The printers of this computer.
    /// </summary>
    public partial class PrintersManager
    {
        /// <summary>Whether any printer is installed; the printer pages show only then.</summary>
        public static bool HasPrinters()
        {
            return PrinterSettings.InstalledPrinters.Count > 0;
        }
    }
}

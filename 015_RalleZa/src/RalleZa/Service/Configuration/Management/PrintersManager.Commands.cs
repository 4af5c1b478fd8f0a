using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using System.Management;
using RalleZa.Types;

namespace RalleZa.Service.Configuration.Management
{
    /// <summary>
    /// The printers come from the system's printer list (the spooler on Windows, CUPS under Mono);
    /// their queues and what acts on them (jobs, the default printer, the test page) from the
    /// spooler's WMI classes Win32_Printer and Win32_PrintJob, which only Windows has. A printer
    /// that is not installed, or a job not in its printer's queue, is an error.
    /// </summary>
    public partial class PrintersManager
    {
        public List<Printer> GetPrinters()
        {
            string defaultPrinter = new PrinterSettings().PrinterName;
            return PrinterSettings.InstalledPrinters.Cast<string>()
                .Select(name => new Printer { Name = name, IsDefault = name == defaultPrinter })
                .ToList();
        }

        public PrinterDetails GetPrinterDetails(string printerName)
        {
            string name = GetInstalledPrinter(printerName);
            return new PrinterDetails
            {
                Name = name,
                IsDefault = name == new PrinterSettings().PrinterName,
                Jobs = GetJobs(name).Select(ToPrinterJob).ToList()
            };
        }

        public void PauseJob(string printerName, string jobId) => Invoke(GetJob(printerName, jobId), "Pause");

        public void ResumeJob(string printerName, string jobId) => Invoke(GetJob(printerName, jobId), "Resume");

        public void DeleteJob(string printerName, string jobId) => GetJob(printerName, jobId).Delete();

        public void PauseAllJobs(string printerName) => GetJobs(GetInstalledPrinter(printerName)).ForEach(job => Invoke(job, "Pause"));

        public void ResumeAllJobs(string printerName) => GetJobs(GetInstalledPrinter(printerName)).ForEach(job => Invoke(job, "Resume"));

        public void DeleteAllJobs(string printerName) => GetJobs(GetInstalledPrinter(printerName)).ForEach(job => job.Delete());

        public void SetDefaultPrinter(string printerName) => Invoke(GetPrinter(printerName), "SetDefaultPrinter");

        public void PrintTestPage(string printerName) => Invoke(GetPrinter(printerName), "PrintTestPage");

        private static string GetInstalledPrinter(string printerName)
        {
            string name = PrinterSettings.InstalledPrinters.Cast<string>()
                .FirstOrDefault(installed => string.Equals(installed, printerName, StringComparison.OrdinalIgnoreCase));
            return name ?? throw new ArgumentException("No printer named '" + printerName + "' is installed.", nameof(printerName));
        }

        private static ManagementObject GetPrinter(string printerName)
        {
            string name = GetInstalledPrinter(printerName);
            return Query("Win32_Printer").FirstOrDefault(printer => string.Equals((string)printer["Name"], name, StringComparison.OrdinalIgnoreCase))
                ?? throw new ArgumentException("The spooler does not know the printer '" + printerName + "'.", nameof(printerName));
        }

        /// <summary>The jobs in the printer's queue; a job's Name is "printer, job id".</summary>
        private static List<ManagementObject> GetJobs(string printerName)
        {
            return Query("Win32_PrintJob")
                .Where(job => string.Equals(GetJobPrinter(job), printerName, StringComparison.OrdinalIgnoreCase))
                .ToList();
        }

        private static ManagementObject GetJob(string printerName, string jobId)
        {
            return GetJobs(GetInstalledPrinter(printerName)).FirstOrDefault(job => Convert.ToString(job["JobId"]) == jobId?.Trim())
                ?? throw new ArgumentException("The printer '" + printerName + "' has no job " + jobId + ".", nameof(jobId));
        }

        private static string GetJobPrinter(ManagementObject job)
        {
            string name = (string)job["Name"] ?? string.Empty;
            int separator = name.LastIndexOf(',');
            return separator < 0 ? name : name.Substring(0, separator);
        }

        private static PrinterJob ToPrinterJob(ManagementObject job)
        {
            return new PrinterJob
            {
                Id = Convert.ToString(job["JobId"]),
                Document = (string)job["Document"],
                Owner = (string)job["Owner"],
                Status = (string)job["JobStatus"] ?? (string)job["Status"],
                TotalPages = Convert.ToInt32(job["TotalPages"] ?? 0),
                Size = Convert.ToInt64(job["Size"] ?? 0)
            };
        }

        private static IEnumerable<ManagementObject> Query(string className)
        {
            using (var searcher = new ManagementObjectSearcher("SELECT * FROM " + className))
            {
                return searcher.Get().Cast<ManagementObject>().ToList();
            }
        }

        /// <summary>Calls a WMI method; a return value other than 0 is the spooler's error code.</summary>
        private static void Invoke(ManagementObject target, string method)
        {
            object result = target.InvokeMethod(method, null);
            if (result != null && Convert.ToUInt32(result) != 0)
            {
                throw new InvalidOperationException(method + " failed with code " + result + ".");
            }
        }
    }
}

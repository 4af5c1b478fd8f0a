/*
 * Persists report event requests as encrypted files, one per request, in a DirectEventReporting
 * folder under the start path, and reads them back. Each file is named from the ticks of the
 * request's EventOccured time. As a result, Save, DeleteReport and Load for the same request
 * resolve to the same file. ListKeys recovers these identifiers from file names in ascending
 * order, and EnumerateReports loads them in that order. I/O and serialization failures are traced
 * instead of thrown: Save returns Guid.Empty as a string, Load returns null, and ListKeys returns
 * an empty list.
 */
using RemoteControl.Common.Serialization;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

public sealed class ReportEventStore
{
    private static readonly string StorageFolder = Path.Combine(RalleZa.Service.Configuration.RuntimeSettings.StartPath, "DirectEventReporting");

    private readonly DefaultSerializer<RalleZa.Types.RD.Event.ReportEventRequest> serializer;

    public ReportEventStore()
    {
        serializer = new DefaultSerializer<RalleZa.Types.RD.Event.ReportEventRequest>();
    }

    /// <summary>
    /// Returns the identifier on success. Two requests with the same EventOccured time share an
    /// identifier and therefore target the same file.
    /// </summary>
    public string Save(RalleZa.Types.RD.Event.ReportEventRequest request)
    {
        var identifier = GetIdentifier(request);

        var filePath = GetFilePath(identifier);

        string action;

        try
        {
            var data = serializer.Serialize(request);

            // Load decrypts with the same second argument, so the two calls must stay in step for
            // saved files to be readable.
            var encrypted = ELLEDEX.Framework.Utils.Encryption.Encrypt(data, "ticket.xml");

            ELLEDEX.Framework.Utils.IOOperations.Write(filePath, encrypted, false);

            action = identifier;
        }
        catch (Exception e)
        {
            TraceFailure($"Failed to save report request to `{filePath}` due to: {e}");

            return Guid.Empty.ToString();
        }

        return action;
    }

    public void DeleteReport(RalleZa.Types.RD.Event.ReportEventRequest request)
    {
        var identifier = GetIdentifier(request);

        DeleteByKey(identifier);
    }

    public void DeleteByKey(string identifier)
    {
        var filePath = GetFilePath(identifier);

        try
        {
            if (ELLEDEX.Framework.Utils.IOOperations.FileExists(filePath))
            {
                ELLEDEX.Framework.Utils.IOOperations.Delete(filePath);
            }
        }
        catch (Exception e)
        {
            TraceFailure($"Failed to clean directly reported event files from `{filePath}` due to: {e}");
        }
    }

    public IEnumerable<RalleZa.Types.RD.Event.ReportEventRequest> EnumerateReports()
    {
        // ToList fixes the key set before any file is loaded. Keys whose file is gone or fails to
        // load yield null and are skipped.
        foreach (var identifier in ListKeys().ToList())
        {
            var message = Load(identifier);

            if (message == null)
                continue;

            yield return message;
        }
    }

    public RalleZa.Types.RD.Event.ReportEventRequest Load(string identifier)
    {
        var filePath = GetFilePath(identifier);

        try
        {
            if (ELLEDEX.Framework.Utils.IOOperations.FileExists(filePath))
            {
                var content = ELLEDEX.Framework.Utils.IOOperations.Read(filePath);

                var decrypted = ELLEDEX.Framework.Utils.Encryption.Decrypt(content, "ticket.xml");

                return serializer.Deserialize(decrypted);
            }
        }
        catch (Exception e)
        {
            TraceFailure($"Failed to get report request file from `{filePath}` due to: {e}");
        }

        return null;
    }

    private string GetFilePath(string identifier)
    {
        // For identifier 638000000000000000 this gives the storage folder, a separator, then
        // report-direct-638000000000000000.req.
        return StorageFolder + Path.DirectorySeparatorChar + "report-direct-" + identifier + ".req";
    }

    private string GetIdentifier(RalleZa.Types.RD.Event.ReportEventRequest request)
    {
        // Identifiers are the tick count of the event time, which makes them numeric and sortable
        // in ListKeys.
        return request.EventOccured.Ticks.ToString();
    }

    public IEnumerable<string> ListKeys()
    {
        try
        {
            const string Mask = "report-direct-*.req";

            if (ELLEDEX.Framework.Utils.IOOperations.FolderExist(StorageFolder))
            {
                var directory = new DirectoryInfo(StorageFolder);

                if (directory.Exists)
                {
                    var allFiles = directory.GetFiles(Mask);

                    // Substring(14, Length - 18) strips the 14-character "report-direct-" prefix
                    // and the 4-character ".req" suffix, so report-direct-123.req gives 123. Keys
                    // are then ordered numerically, oldest event first.
                    return allFiles.Select(e => e.Name)
                        .Where(e => !string.IsNullOrEmpty(e) && e.StartsWith("report-direct-") && e.EndsWith(".req"))
                        .Select(e => e.Substring(14, e.Length - 18))
                        .OrderBy(e => long.Parse(e));
                }
            }
        }
        catch (Exception e)
        {
            TraceFailure($"Failed to get `report-direct-*.req` files due: {e}");
        }

        return new List<string>();
    }

    private static void TraceFailure(string message)
    {
        RalleZa.Types.TraceLog.Trace("ReportsRepository", message, false);
    }
}

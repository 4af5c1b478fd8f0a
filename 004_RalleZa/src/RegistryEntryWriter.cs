/*
 * Implements RegistryWriterBase's two write hooks and traces each write under "REGISTRY". A single
 * change sets one named value with its data and kind. A list of entries writes each entry in turn
 * and follows it with a marker value.
 */
using System.Collections.Generic;
using Microsoft.Win32;
using RalleZa.Types;

public sealed class RegistryEntryWriter : RegistryWriterBase
{
    public RegistryEntryWriter(RegistryContext context, RegistryOptions options)
        : base(context, options)
    {
    }

    protected override void WriteChange(RegistryChange change, RegistryWriter writer)
    {
        // The trace includes the value's data, not just its name.
        TraceLog.Trace("REGISTRY", "Writing value " + change.Entry.Name + " = " + change.Entry.Data + " to " + writer.GetTargetName() + ".", false);
        writer.SetValue(change.Entry.Name, change.Entry.Data, change.Entry.Kind);
    }

    protected override void WriteEntries(List<RegistryEntry> entries, RegistryWriter writer)
    {
        foreach (RegistryEntry entry in entries)
        {
            string markerName = GetMarkerName(entry.Entry.Name);
            TraceLog.Trace("REGISTRY", "Writing entry " + markerName + " to " + writer.GetTargetName() + ".", false);
            WriteEntry(entry.Entry, writer);
            // After each entry, a string value with empty data, named by GetMarkerName of the
            // entry name, is set on the same target.
            writer.SetValue(markerName, string.Empty, RegistryValueKind.String);
        }
    }
}

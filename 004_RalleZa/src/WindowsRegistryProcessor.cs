/*
 * Forwards detected registry value changes to a writer and traces each one under the WindowsUpdate
 * category. A single change is passed on as is. A batch is checked entry by entry, and Binary,
 * DWord or QWord values with blank data are sent to the base class's deletion notification instead
 * of the writer.
 */
using RalleZa.Types;
using System;
using System.Collections.Generic;
using Microsoft.Win32;

public sealed class WindowsRegistryProcessor : RegistryWriterBase
{
    public WindowsRegistryProcessor(RegistryContext context, RegistryOptions options) :
        base(context, options)
    { }

    /// <summary>
    /// Kinds that the batch path treats as integers; Binary is grouped with DWord and QWord.
    /// </summary>
    private static readonly IList<RegistryValueKind> IntegerValues = new List<RegistryValueKind> { RegistryValueKind.Binary, RegistryValueKind.DWord, RegistryValueKind.QWord };

    protected override void ProcessChange(RegistryChange change, RegistryWriter writer)
    {
        TraceLog.Trace("WindowsUpdate", $"Transmit single event: {change.GetValue().GetName()}, {change.GetValue().GetData()}, {writer.GetName()}", hasRecord: false);

        // This single-change path does not apply the blank-data check used for batches.
        writer.OnRegistryValueChangedDetected(change.GetValue().GetName(), change.GetValue().GetData(), change.GetValue().GetKind());
    }

    protected override void ProcessChanges(List<RegistryEntry> entries, RegistryWriter writer)
    {
        foreach (var value in entries)
        {
            TraceLog.Trace("WindowsUpdate", $"Transmit multiple event: {value.GetValue().GetName()}, {value.GetValue().GetData()}, {writer.GetName()}", hasRecord: false);

            // An integer-kind value with blank data is reported as deleted, not forwarded as a change.
            if (IntegerValues.Contains(value.GetValue().GetKind()) && String.IsNullOrWhiteSpace(value.GetValue().GetData()))
            {
                NotifyRegistryValueDeleted(value.GetValue(), writer);
                // Unlike the other traces here, this one passes hasRecord as true.
                TraceLog.Trace("WindowsUpdate", $"Skipping 0 integer: {value.GetValue().GetName()}", hasRecord: true);

                continue;
            }

            writer.OnRegistryValueChangedDetected(value.GetValue().GetName(), value.GetValue().GetData(), value.GetValue().GetKind());
        }
    }
}

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using RalleZa.Types;

/// <summary>
/// An event log filter: the logs it watches, the entry types and keywords that match, and the
/// priority of its notifications.
/// </summary>
public sealed class EventLogFilterDialog : EditDialog
{
    private static readonly EventLogEntryType[] EntryTypes = { EventLogEntryType.Error, EventLogEntryType.Warning, EventLogEntryType.Information, EventLogEntryType.SuccessAudit, EventLogEntryType.FailureAudit };

    private readonly List<EventLogSource> sources;
    private readonly TextBox name;
    private readonly CheckedListBox sourceList;
    private readonly CheckedListBox typeList;
    private readonly TextBox keywords;
    private readonly PriorityComboBox priority;
    private readonly CheckBox repeat;

    public EventLogFilterDialog(List<EventLogSource> sources, bool defaultServer) : this(sources, new EventLogFilter { NotificationPriority = NotificationPriority.NORMAL }, defaultServer)
    {
    }

    /// <param name="defaultServer">Whether the agent reports to the default server; the filter is the same either way.</param>
    public EventLogFilterDialog(List<EventLogSource> sources, EventLogFilter filter, bool defaultServer) : base("Event log filter")
    {
        this.sources = sources ?? new List<EventLogSource>();
        name = Add("Name", new TextBox { Text = filter.Name });
        sourceList = Add("Logs", new CheckedListBox { Width = 320, Height = 110, CheckOnClick = true });
        foreach (EventLogSource source in this.sources)
        {
            sourceList.Items.Add(source.Name, filter.SourceIdentifiers != null && filter.SourceIdentifiers.Contains(source.Identifier));
        }
        typeList = Add("Entry types", new CheckedListBox { Width = 320, Height = 90, CheckOnClick = true });
        foreach (EventLogEntryType type in EntryTypes)
        {
            typeList.Items.Add(type, filter.EventTypes != null && filter.EventTypes.Contains(type));
        }
        keywords = Add("Keywords (separated by commas)", new TextBox { Text = string.Join(", ", filter.Keywords ?? new List<string>()) });
        priority = Add("Priority", new PriorityComboBox());
        priority.SetPriority(filter.NotificationPriority);
        repeat = Add(null, NewCheckBox("Notify again on every match", filter.AllowRepeatingNotifications));
        AddButtons();
    }

    public EventLogFilter GetFilter()
    {
        return new EventLogFilter
        {
            Name = name.Text.Trim(),
            SourceIdentifiers = sourceList.CheckedIndices.Cast<int>().Select(i => sources[i].Identifier).ToList(),
            EventTypes = typeList.CheckedItems.Cast<EventLogEntryType>().ToList(),
            Keywords = keywords.Text.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(k => k.Trim()).Where(k => k.Length > 0).ToList(),
            NotificationPriority = priority.GetPriority() ?? NotificationPriority.NORMAL,
            AllowRepeatingNotifications = repeat.Checked
        };
    }

    protected override string Check()
    {
        if (string.IsNullOrWhiteSpace(name.Text))
        {
            return "Please enter a name for the filter.";
        }
        if (sourceList.CheckedItems.Count == 0 || typeList.CheckedItems.Count == 0)
        {
            return "Please choose at least one log and one entry type.";
        }
        return null;
    }
}

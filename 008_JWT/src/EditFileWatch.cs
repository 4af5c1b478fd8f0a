using System.Collections.Generic;
using System.Windows.Forms;
using RalleZa.Types;

/// <summary>A file or folder the agent watches, and the changes it reports with their priorities.</summary>
public sealed class EditFileWatch : EditDialog
{
    private readonly TextBox path;
    private readonly List<KeyValuePair<CheckBox, PriorityComboBox>> changes = new List<KeyValuePair<CheckBox, PriorityComboBox>>();

    public EditFileWatch(bool readOnly) : this(new FileWatch(), readOnly)
    {
    }

    /// <param name="readOnly">Shows the watch without letting it change.</param>
    public EditFileWatch(FileWatch watch, bool readOnly) : base("File watch")
    {
        path = Add("File or folder", new TextBox { Text = watch.Path });
        AddChange("Created", watch.Created, watch.CreatedPriority);
        AddChange("Deleted", watch.Deleted, watch.DeletedPriority);
        AddChange("Renamed", watch.NameChanged, watch.NameChangedPriority);
        AddChange("Size changed", watch.SizeChanged, watch.SizeChangedPriority);
        AddChange("Written", watch.WriteDateChanged, watch.WriteDateChangedPriority);
        AddChange("Opened", watch.AccessDateChanged, watch.AccessDateChangedPriority);
        AddChange("Attributes changed", watch.AttributesChanged, watch.AttributesChangedPriority);
        AddChange("Security changed", watch.SecurityChanged, watch.SecurityChangedPriority);
        AddButtons();
        if (readOnly)
        {
            path.ReadOnly = true;
            foreach (KeyValuePair<CheckBox, PriorityComboBox> change in changes)
            {
                change.Key.Enabled = change.Value.Enabled = false;
            }
        }
    }

    private void AddChange(string text, bool isChecked, NotificationPriority priority)
    {
        CheckBox box = Add(null, NewCheckBox(text, isChecked));
        PriorityComboBox combo = Add(null, new PriorityComboBox());
        combo.SetPriority(priority);
        changes.Add(new KeyValuePair<CheckBox, PriorityComboBox>(box, combo));
    }

    private bool Checked(int index)
    {
        return changes[index].Key.Checked;
    }

    private NotificationPriority Priority(int index)
    {
        return changes[index].Value.GetPriority() ?? NotificationPriority.NORMAL;
    }

    public FileWatch File
    {
        get
        {
            return new FileWatch
            {
                Path = path.Text.Trim(),
                Created = Checked(0), CreatedPriority = Priority(0),
                Deleted = Checked(1), DeletedPriority = Priority(1),
                NameChanged = Checked(2), NameChangedPriority = Priority(2),
                SizeChanged = Checked(3), SizeChangedPriority = Priority(3),
                WriteDateChanged = Checked(4), WriteDateChangedPriority = Priority(4),
                AccessDateChanged = Checked(5), AccessDateChangedPriority = Priority(5),
                AttributesChanged = Checked(6), AttributesChangedPriority = Priority(6),
                SecurityChanged = Checked(7), SecurityChangedPriority = Priority(7)
            };
        }
    }

    protected override string Check()
    {
        if (string.IsNullOrWhiteSpace(path.Text))
        {
            return "Please enter the file or folder to watch.";
        }
        return changes.Exists(change => change.Key.Checked) ? null : "Please choose at least one change to report.";
    }
}

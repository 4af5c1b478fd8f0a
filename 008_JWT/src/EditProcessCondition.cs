using System.Windows.Forms;
using RalleZa.Types;

/// <summary>A process the agent watches: when it starts, stops, hangs or uses too much processor time.</summary>
public sealed class EditProcessCondition : EditDialog
{
    private readonly TextBox name;
    private readonly CheckBox includeLocation;
    private readonly TextBox location;
    private readonly CheckBox started;
    private readonly CheckBox stopped;
    private readonly CheckBox hang;
    private readonly CheckBox overCpu;
    private readonly NumericUpDown percentage;
    private readonly NumericUpDown minutes;
    private readonly PriorityComboBox priority;

    public EditProcessCondition(bool readOnly) : this(new ProcessCondition { CPUOverPercentage = 90, CPUOverPercentageMinutes = 5, NotificationPriority = NotificationPriority.NORMAL }, readOnly)
    {
    }

    /// <param name="readOnly">Shows the condition without letting it change.</param>
    public EditProcessCondition(ProcessCondition condition, bool readOnly) : base("Process")
    {
        name = Add("Process name", new TextBox { Text = condition.ProcessName });
        includeLocation = Add(null, NewCheckBox("Only the program at this location", condition.IncludeProcessLocation));
        location = Add("Location", new TextBox { Text = condition.ProcessLocation });
        started = Add(null, NewCheckBox("Notify when it starts", condition.SendNotificationWhenStarted));
        stopped = Add(null, NewCheckBox("Notify when it stops", condition.SendNotificationWhenStopped));
        hang = Add(null, NewCheckBox("Notify when it hangs", condition.SendNotificationWhenHang));
        overCpu = Add(null, NewCheckBox("Notify when its processor use is over", condition.SendNotificationWhenOverCPUPercentage));
        percentage = Add("Percent", NewNumber(1, 100, condition.CPUOverPercentage));
        minutes = Add("For minutes", NewNumber(1, 1440, condition.CPUOverPercentageMinutes));
        priority = Add("Priority", new PriorityComboBox());
        priority.SetPriority(condition.NotificationPriority);
        AddButtons();
        name.ReadOnly = location.ReadOnly = readOnly;
    }

    public ProcessCondition Condition
    {
        get
        {
            return new ProcessCondition
            {
                ProcessName = name.Text.Trim(),
                IncludeProcessLocation = includeLocation.Checked,
                ProcessLocation = location.Text.Trim(),
                SendNotificationWhenStarted = started.Checked,
                SendNotificationWhenStopped = stopped.Checked,
                SendNotificationWhenHang = hang.Checked,
                SendNotificationWhenOverCPUPercentage = overCpu.Checked,
                CPUOverPercentage = (int)percentage.Value,
                CPUOverPercentageMinutes = (int)minutes.Value,
                NotificationPriority = priority.GetPriority() ?? NotificationPriority.NORMAL
            };
        }
    }

    protected override string Check()
    {
        if (string.IsNullOrWhiteSpace(name.Text))
        {
            return "Please enter the process name.";
        }
        return started.Checked || stopped.Checked || hang.Checked || overCpu.Checked ? null : "Please choose at least one event to report.";
    }
}

using System.Windows.Forms;
using RalleZa.Types;

/// <summary>
/// The notification priority of one setting: Critical, Elevated, Normal or Low. A setting that was
/// never given a priority shows no selection and reads back as none (null).
/// </summary>
public sealed class PriorityComboBox : ComboBox
{
    private static readonly NotificationPriority[] Priorities = { NotificationPriority.CRITICAL, NotificationPriority.ELEVATED, NotificationPriority.NORMAL, NotificationPriority.LOW };

    public PriorityComboBox()
    {
        DropDownStyle = ComboBoxStyle.DropDownList;
        Items.AddRange(new object[] { "Critical", "Elevated", "Normal", "Low" });
    }

    public NotificationPriority? GetPriority()
    {
        return SelectedIndex < 0 ? (NotificationPriority?)null : Priorities[SelectedIndex];
    }

    public void SetPriority(NotificationPriority? priority)
    {
        SelectedIndex = priority.HasValue ? System.Array.IndexOf(Priorities, priority.Value) : -1;
    }
}

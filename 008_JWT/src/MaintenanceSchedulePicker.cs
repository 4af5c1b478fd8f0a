using System;
using System.Windows.Forms;

/// <summary>
/// The start of the next maintenance window, or none while its box is unticked.
/// </summary>
public sealed class MaintenanceSchedulePicker : DateTimePicker
{
    public MaintenanceSchedulePicker()
    {
        ShowCheckBox = true;
        Format = DateTimePickerFormat.Custom;
        CustomFormat = "yyyy-MM-dd HH:mm";
        Checked = false;
    }

    public DateTime? GetValue()
    {
        return Checked ? Value : (DateTime?)null;
    }

    public void SetValue(DateTime? value)
    {
        Checked = value.HasValue;
        if (value.HasValue)
        {
            Value = value.Value;
        }
    }
}

using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The plain layout of the manager's small edit dialogs: captioned fields top to bottom, then OK
/// and Cancel. OK closes only when Check finds nothing wrong; otherwise its message is shown.
/// </summary>
public abstract class EditDialog : Form
{
    private readonly FlowLayoutPanel layout = new FlowLayoutPanel();

    protected EditDialog(string title)
    {
        Text = title;
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = MinimizeBox = false;
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        AutoSize = true;
        AutoSizeMode = AutoSizeMode.GrowAndShrink;
        layout.FlowDirection = FlowDirection.TopDown;
        layout.WrapContents = false;
        layout.AutoSize = true;
        layout.Padding = new Padding(10);
        Controls.Add(layout);
    }

    /// <summary>Adds a field with its caption above it (no caption for check boxes).</summary>
    protected T Add<T>(string caption, T control) where T : Control
    {
        if (caption != null)
        {
            layout.Controls.Add(new Label { Text = caption, AutoSize = true, Margin = new Padding(3, 6, 3, 0) });
        }
        if (control is TextBox || control is ComboBox)
        {
            control.Width = 320;
        }
        layout.Controls.Add(control);
        return control;
    }

    /// <summary>Adds OK and Cancel; call it after the fields.</summary>
    protected void AddButtons()
    {
        Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
        Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
        FlowLayoutPanel buttons = new FlowLayoutPanel { AutoSize = true, Margin = new Padding(3, 12, 3, 3) };
        buttons.Controls.Add(ok);
        buttons.Controls.Add(cancel);
        layout.Controls.Add(buttons);
        AcceptButton = ok;
        CancelButton = cancel;
    }

    /// <summary>What is wrong with the fields, or null when OK may close the dialog.</summary>
    protected virtual string Check()
    {
        return null;
    }

    protected override void OnFormClosing(FormClosingEventArgs e)
    {
        if (DialogResult == DialogResult.OK)
        {
            string problem = Check();
            if (problem != null)
            {
                MessageBox.Show(this, problem, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Cancel = true;
            }
        }
        base.OnFormClosing(e);
    }

    protected static CheckBox NewCheckBox(string text, bool isChecked)
    {
        return new CheckBox { Text = text, Checked = isChecked, AutoSize = true };
    }

    protected static NumericUpDown NewNumber(int minimum, int maximum, int value)
    {
        return new NumericUpDown { Minimum = minimum, Maximum = maximum, Value = System.Math.Max(minimum, System.Math.Min(maximum, value)), Width = 120 };
    }
}

using System;
using System.Drawing;
using System.Windows.Forms;

namespace RalleZa.CommandTasks.Forms;

/// <summary>
/// A question to the user with Yes and No that answers itself when the user does not: after
/// 30 seconds the dialog closes with No. Nothing in the code tells what the second argument
/// switches, so the dialog keeps it unread.
/// </summary>
public sealed class CountdownDialog : Form
{
    private const int Seconds = 30;

    private readonly Label countdownLabel;
    private readonly Timer timer;
    private int secondsLeft = Seconds;

    public CountdownDialog(string message, bool reportEnabled)
    {
        var messageLabel = new Label { Text = message, Location = new Point(12, 12), Size = new Size(360, 60) };
        countdownLabel = new Label { Text = secondsLeft.ToString(), Location = new Point(12, 80), Size = new Size(100, 23) };
        var yesButton = new Button { Text = "Yes", DialogResult = DialogResult.Yes, Location = new Point(216, 80), Size = new Size(75, 23) };
        var noButton = new Button { Text = "No", DialogResult = DialogResult.No, Location = new Point(297, 80), Size = new Size(75, 23) };
        Controls.AddRange(new Control[] { messageLabel, countdownLabel, yesButton, noButton });
        AcceptButton = yesButton;
        CancelButton = noButton;
        ClientSize = new Size(384, 115);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        StartPosition = FormStartPosition.CenterScreen;
        TopMost = true;
        Text = GlobalBrandConfig.Instance.ProductName;

        timer = new Timer { Interval = 1000 };
        timer.Tick += OnTick;
        Shown += (_, _) => timer.Start();
        FormClosed += (_, _) => timer.Dispose();
    }

    private void OnTick(object sender, EventArgs e)
    {
        secondsLeft--;
        countdownLabel.Text = secondsLeft.ToString();
        if (secondsLeft <= 0)
        {
            timer.Stop();
            DialogResult = DialogResult.No;
        }
    }
}

using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The small window that tells what the manager is busy with while a slow step runs on the UI
/// thread. Every text call replaces the one line it shows.
/// </summary>
public sealed class LoadingSplash : Form
{
    private readonly Label text = new Label();

    public LoadingSplash()
    {
        FormBorderStyle = FormBorderStyle.FixedSingle;
        ControlBox = false;
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterScreen;
        ClientSize = new Size(360, 70);
        text.Dock = DockStyle.Fill;
        text.TextAlign = ContentAlignment.MiddleCenter;
        Controls.Add(text);
    }

    public void SetStatusText(string status)
    {
        text.Text = status;
        text.Refresh();
    }

    public void ApplyLocalization(string status)
    {
        SetStatusText(status);
    }

    public void SetMessage(string message)
    {
        SetStatusText(message);
    }

    public void SetOperationInfo(string operation)
    {
        SetStatusText(operation);
    }

    /// <summary>Shows the text with the wait cursor.</summary>
    public void ShowBusy(string status)
    {
        UseWaitCursor = true;
        SetStatusText(status);
    }
}

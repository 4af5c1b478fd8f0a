using System;
using System.Drawing;
using System.Windows.Forms;

namespace RalleZa.CommandTasks.Forms;

/// <summary>
/// The chat window: the messages that came in and the user's replies, one line each as
/// "sender: text", and a box to answer in. A reply goes to the submit listeners; the box stays
/// closed from SetAwaitingReply until the next message comes in.
/// </summary>
public sealed class ChatForm : Form
{
    private readonly TextBox transcriptTextBox;
    private readonly TextBox replyTextBox;
    private readonly Button sendButton;
    private SubmitHandler submitted;

    public delegate void SubmitHandler(string text);

    public ChatForm()
    {
        transcriptTextBox = new TextBox
        {
            Multiline = true,
            ReadOnly = true,
            ScrollBars = ScrollBars.Vertical,
            Location = new Point(12, 12),
            Size = new Size(400, 200),
            Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right
        };
        replyTextBox = new TextBox
        {
            Location = new Point(12, 222),
            Size = new Size(319, 21),
            Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right
        };
        sendButton = new Button
        {
            Text = "Send",
            Location = new Point(337, 220),
            Size = new Size(75, 23),
            Anchor = AnchorStyles.Bottom | AnchorStyles.Right
        };
        sendButton.Click += OnSendClick;
        AcceptButton = sendButton;
        ClientSize = new Size(424, 255);
        Controls.Add(transcriptTextBox);
        Controls.Add(replyTextBox);
        Controls.Add(sendButton);
        Text = GlobalBrandConfig.Instance.ProductName;
        StartPosition = FormStartPosition.CenterScreen;
    }

    public void AddSubmitListener(SubmitHandler handler)
    {
        submitted += handler;
    }

    public void RemoveSubmitListener(SubmitHandler handler)
    {
        submitted -= handler;
    }

    /// <summary>
    /// Adds a message that came in and opens the box for a reply.
    /// </summary>
    public void AppendMessage(string from, string message)
    {
        AppendLine(from, message);
        replyTextBox.Enabled = true;
        sendButton.Enabled = true;
    }

    /// <summary>
    /// Closes the box until the next message comes in.
    /// </summary>
    public void SetAwaitingReply()
    {
        replyTextBox.Enabled = false;
        sendButton.Enabled = false;
    }

    private void OnSendClick(object sender, EventArgs e)
    {
        string text = replyTextBox.Text.Trim();
        if (text.Length == 0)
        {
            return;
        }
        AppendLine(Environment.UserName, text);
        replyTextBox.Clear();
        submitted?.Invoke(text);
    }

    private void AppendLine(string from, string message)
    {
        transcriptTextBox.AppendText(from + ": " + message + Environment.NewLine);
    }
}

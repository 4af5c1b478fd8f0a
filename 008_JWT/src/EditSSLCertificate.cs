using System.Windows.Forms;
using RalleZa.Types;

/// <summary>A server whose SSL certificate's expiry the agent watches: its name and port.</summary>
public sealed class EditSSLCertificate : EditDialog
{
    private readonly TextBox server;
    private readonly NumericUpDown port;

    public EditSSLCertificate() : this(new SSLCertificate { Port = 443 })
    {
    }

    public EditSSLCertificate(SSLCertificate certificate) : base("SSL certificate")
    {
        server = Add("Server", new TextBox { Text = certificate.ServerName });
        port = Add("Port (1 - 65535)", NewNumber(0, 65535, certificate.Port));
        AddButtons();
    }

    public SSLCertificate Certificate
    {
        get { return new SSLCertificate { ServerName = server.Text.Trim(), Port = (int)port.Value }; }
    }

    protected override string Check()
    {
        if (string.IsNullOrWhiteSpace(server.Text))
        {
            return "Please enter the server.";
        }
        return port.Value < 1 ? "The port must be between 1 and 65535." : null;
    }
}

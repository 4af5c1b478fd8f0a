using System;
using System.Windows.Forms;
using RalleZa.Types;

/// <summary>A web site the agent checks: its name and address.</summary>
public sealed class EditUrl : EditDialog
{
    private readonly TextBox name;
    private readonly TextBox address;

    public EditUrl() : this(new WebUrl())
    {
    }

    public EditUrl(WebUrl url) : base("Web site")
    {
        name = Add("Name", new TextBox { Text = url.Name });
        address = Add("Address (http:// or https://)", new TextBox { Text = url.Url });
        AddButtons();
    }

    public WebUrl Url
    {
        get { return new WebUrl { Name = name.Text.Trim(), Url = address.Text.Trim() }; }
    }

    protected override string Check()
    {
        Uri uri;
        if (!Uri.TryCreate(address.Text.Trim(), UriKind.Absolute, out uri) || (uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps))
        {
            return "Please enter an http:// or https:// address.";
        }
        return string.IsNullOrWhiteSpace(name.Text) ? "Please enter a name for the web site." : null;
    }
}

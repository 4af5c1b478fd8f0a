/*
 * Opens an authenticated connection to a Windows file share through the mpr.dll networking API and
 * builds paths under it. The constructor validates its four arguments and stores the \\host\share
 * name. It then drops any existing connection to that name and adds a new one, turning a nonzero
 * result into an exception. Disconnect and Dispose both cancel the connection by the stored name,
 * and GetPath appends folders to it.
 */
using System;

public sealed partial class NetworkConnection : IDisposable
{
  [System.Runtime.InteropServices.DllImport("mpr.dll")]
  private static extern int WNetAddConnection2(ref NetResource netResource, string password, string username, uint flags);
  [System.Runtime.InteropServices.DllImport("mpr.dll")]
  private static extern int WNetCancelConnection2(string name, uint flags, bool force);
  [System.Runtime.InteropServices.DllImport("kernel32.dll")]
  private static extern uint FormatMessage(uint flags, IntPtr source, uint messageId, uint languageId, [System.Runtime.InteropServices.Out] System.Text.StringBuilder buffer, uint size, IntPtr arguments);

  /// <summary>
  /// UNC root in the form \\host\share. It is set once in the constructor and used to add, cancel
  /// and extend the connection.
  /// </summary>
  private readonly string remoteName;

  public NetworkConnection(string hostNameOrAddress, string shareName, string username, string password)
  {
    if (string.IsNullOrWhiteSpace(hostNameOrAddress))
    {
      throw new Exception("Host name or IP address cannot be empty.");
    }

    if (string.IsNullOrWhiteSpace(shareName))
    {
      throw new Exception("Share name cannot be empty.");
    }

    if (string.IsNullOrWhiteSpace(username))
    {
      throw new Exception("User name cannot be empty.");
    }

    if (string.IsNullOrWhiteSpace(password))
    {
      throw new Exception("Password cannot be empty.");
    }

    // For host "fs01" and share "data" this gives \\fs01\data. Neither part is trimmed or checked
    // for separators.
    this.remoteName = @"\\" + hostNameOrAddress + "\\" + shareName;

    try
    {
      // Forces off any existing connection to the same name so that the add below uses the given
      // credentials. Its return code is ignored and the catch swallows any exception.
      WNetCancelConnection2(this.remoteName, 0, true);
    }
    catch { }

    var nr = default(NetResource);
    nr.type = ResourceType.Disk;
    nr.scope = default(ResourceScope);
    nr.flags = default(ResourceUsage);
    nr.displayType = ResourceDisplayType.Share;
    // An empty local name asks for a connection without a redirected drive, so the share is
    // reached only through its UNC path.
    nr.localName = string.Empty;
    nr.remoteName = this.remoteName;

    int result = WNetAddConnection2(ref nr, password, username, 4);

    if (result != 0)
    {
      var message = new System.Text.StringBuilder(1024);

      // Writes the message text for the error code into the 1024-character buffer. Its return
      // value is not checked, so the text may be empty. The exception text becomes the code, a
      // newline, then that text.
      FormatMessage(0x1000u, IntPtr.Zero, Convert.ToUInt32(result), 0, message, 1024u, IntPtr.Zero);

      var exception = $"{result}" + Environment.NewLine + message;

      // Listed codes become application exceptions with a specific error type, and 1244 and 1326
      // share one type. Every other code becomes a plain Exception with the same text.
      switch (result)
      {
        case 5: throw new RalleZa.Types.Exceptions.ApplicationException(RalleZa.Types.ApplicationErrorType.FileShareInvalidUsernameOrPassword, exception);
        case 53: throw new RalleZa.Types.Exceptions.ApplicationException(RalleZa.Types.ApplicationErrorType.FileShareInvalidHostNameOrIpAddress, exception);
        case 1244: case 1326: throw new RalleZa.Types.Exceptions.ApplicationException(RalleZa.Types.ApplicationErrorType.FileShareAccessDeniedEitherUsernameOrPassworddsAreInvalid, exception);
        default: throw new Exception(exception);
      }
    }
  }

  public void Disconnect()
  {
    try
    { WNetCancelConnection2(this.remoteName, 0, true); }
    catch { }
  }

  /// <summary>
  /// Returns the root alone for a null or empty array. Otherwise each non-blank folder is appended
  /// after a backslash, so { "a", " ", "b" } gives \\host\share\a\b.
  /// </summary>
  public string GetPath(string[] folders)
  {
    if (folders == null || folders.Length == 0)
    {
      return this.remoteName;
    }

    var combined = new System.Text.StringBuilder(this.remoteName);

    foreach (var folder in folders)
    {
      if (!string.IsNullOrWhiteSpace(folder))
      {
        combined.AppendFormat("\\{0}", folder);
      }
    }

    return combined.ToString();

  }

  public void Dispose()
  {
    this.Disconnect();
  }

  /// <summary>
  /// Mirrors the native NETRESOURCE layout passed by reference to WNetAddConnection2, so the field
  /// order must not change.
  /// </summary>
  private struct NetResource
  {
    public ResourceType type;
    public ResourceScope scope;
    public ResourceUsage flags;
    public ResourceDisplayType displayType;
    public string localName;
    public string remoteName;
    public string comment;
    public string provider;
  }
}

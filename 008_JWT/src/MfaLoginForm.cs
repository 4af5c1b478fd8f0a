using System;
using System.Windows.Forms;
using RalleZa.Controls.MFA;
using RalleZa.Types.MFA;

public partial class MfaLoginForm:Form {

    /// <summary>
    /// GUI element that overlays the host form and blocks user interaction while a long-running
    /// operation is in progress (such as a form load or refresh).
    /// </summary>
    private readonly LoadingSplash waitForm = new LoadingSplash();

    /// <summary>
    /// Time of last initiation of the overlay.
    /// </summary>
    /// <remarks>
    /// The overlay object required maintaining a minimum time between showing and hiding it in order to
    /// prevent flickering. This field stores the time when the overlay was requested. Time now minus this
    /// value can be used to determine how long it has been since the request, and hiding of the overlay
    /// is delayed if the difference is still too short.
    /// </remarks>
    private DateTime? waitFormShownAt;

    /// <summary>
    /// Indicates whether the proxy settings are used when connecting to the service.
    /// </summary>
    protected readonly bool useProxy;

    /// <summary>
    /// Stores proxy settings used by environment-level instances that may want to
    /// use proxy connection for Internet interaction. 
    /// </summary>
    protected readonly ELLEDEX.Framework.Utils.Net.ProxySettings proxySettings;

    public MfaLoginForm() { }

    /// <summary>
    /// Initializes new instance of the object with the given connection settings.
    /// </summary>
    /// <param name="useProxy">Indicates whether the proxy settings are used.</param>
    /// <param name="proxySettings">Proxy settings used for connections.</param>
    protected MfaLoginForm(bool useProxy, ELLEDEX.Framework.Utils.Net.ProxySettings proxySettings) {
        this.useProxy = useProxy;
        this.proxySettings = proxySettings;
    }

    /// <summary>
    /// Evaluates whether the parameter value matches user ID to which the MFA authorization was last
    /// granted in the instance.
    /// </summary>
    /// <param name="userID">
    /// User ID to test against the cached authorization.
    /// </param>
    /// <returns>
    /// True if the user ID matches the cached authorization.
    /// </returns>
    public bool IsLastUser(string userID) {
        // Throws on a null userID. The cache starts as an empty string, so before any successful
        // authorization only a blank or whitespace ID matches.
        return lastUserId == userID.Trim().ToLower();
    }

    /// <summary>
    /// Requests new MFA authorization to the user ID if the cached authorization in the instance
    /// issued to a different user.
    /// </summary>
    /// <param name="argintUserID">
    /// User ID needed for network authentication.
    /// </param>
    /// <param name="userID">
    /// User ID which authorization must be known in the instance (the authorization is requested automatically
    /// if it is not known).
    /// </param>
    /// <param name="password">
    /// Password of the user ID which authorization is needed (it may be necessary to validate the password
    /// with the network).
    /// </param>
    /// <param name="useWindowsCredentials">
    /// Indicates whether Windows credentials must be used.
    /// </param>
    /// <param name="domainName">
    /// Windows domain name to use when not using the Windows credentials.
    /// </param>
    /// <returns>
    /// True if the authorization is known at this time, false otherwise.
    /// </returns>
    protected bool AuthorizeWithPrompt(string argintUserID, string userID, System.Security.SecureString password, bool useWindowsCredentials, string domainName) {
        // The overlay is shown before the direct login check so the form is disabled while the
        // service call blocks the UI thread; each failure path inside RequestAuthorization hides
        // it again before any message box.
        ShowWaitForm(WS.Properties.Resources.TEXT_CONFIRM_MFA);
        // First, see if user can log in with the given credentials.
        if(!RequestAuthorization(userID,password,useWindowsCredentials, domainName)) {
            // No HideWaitForm here: RequestAuthorization already hid the overlay and re-enabled
            // the form on every path that returns false.
            return false;
        }

        // Hidden before the MFA step, which may show its own prompts; on the success path the
        // overlay was already hidden inside RequestAuthorization, so this call only re-enables the
        // form if needed.
        HideWaitForm();

        return AuthorizeUser(argintUserID,userID,password,useWindowsCredentials,domainName);
    }

    /// <summary>
    /// Attempts to login the service directly.
    /// </summary>
    /// <param name="userID">
    /// User ID to use to connect.
    /// </param>
    /// <param name="password">
    /// Password to use during the login attempt.
    /// </param>
    /// <param name="useWindowsCredentials">
    /// Indicates whether to use Windows credentials instead of the password.
    /// </param>
    /// <returns>
    /// True if the login was successful, false otherwise.
    /// </returns>
    protected bool RequestAuthorization(string userID, System.Security.SecureString password, bool useWindowsCredentials, string domainName ) {
        try {
            string errorDescription;
            // The client is disposed before any message box is shown, so no connection stays open
            // while the user reads the error.
            using(MonitorClient widget = MonitorClient.CreateClient(userID,password,useProxy,proxySettings,useWindowsCredentials,domainName)){
                // A null return means the credentials were accepted; any other value is treated as
                // error text shown to the user.
                errorDescription = widget.GetAgentSecret();
            }

            // Hidden before the message box so the dialog is not covered by the overlay and the
            // form is enabled again.
            HideWaitForm();
            if(errorDescription != null) {
                System.Windows.Forms.MessageBox.Show(errorDescription, WS.Properties.Resources.TEXT_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }
        catch(Exception ex) {
            // Any failure while creating or using the client, including one thrown from Dispose,
            // ends up here and is reported as a connection error rather than propagated.
            HideWaitForm();
            System.Windows.Forms.MessageBox.Show(WS.Properties.Resources.ERROR_CONNECTING_WIDGET_SERVICE + System.Environment.NewLine + System.Environment.NewLine + ex.Message,
                    WS.Properties.Resources.TEXT_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }
    }


    /// <summary>
    /// Implements the functionality of requsting authorization and caching it in the instance.
    /// </summary>
    /// <param name="argintUserID">
    /// User ID needed for network authentication.
    /// </param>
    /// <param name="userID">
    /// User ID which authorization must be known in the instance (the authorization is requested automatically
    /// if it is not known).
    /// </param>
    /// <param name="password">
    /// Password of the user ID which authorization is needed (it may be necessary to validate the password
    /// with the network).
    /// </param>
    /// <param name="useWindowsCredentials">
    /// Indicates whether Windows credentials must be used.
    /// </param>
    /// <param name="domainName">
    /// Windows domain name to use when not using the Windows credentials.
    /// </param>
    /// <returns>
    /// True if the authorization is known at this time, false otherwise.
    /// </returns>
    private bool AuthorizeUser(string argintUserID, string userID, System.Security.SecureString password, bool useWindowsCredentials, string domainName) {
        // Skips a new MFA request when the same user, compared trimmed and lower-cased, was
        // already authorized by this instance; for example " Admin " matches a cached "admin".
        if(IsLastUser(userID)) return true;

        var configuration = CreateFactoryConfiguration(argintUserID,userID,password,useWindowsCredentials, domainName);
        var authorization = new MFARequestFactory(configuration);

        var success = authorization.RequestAuthorization();
        // Only an explicit false counts as a refusal; a null result is treated like success and
        // caches the user.
        if(success != null && !success.Value) {
            return false;
        }
        // Stored in the same normalized form that IsLastUser compares against, so both sides must
        // keep using Trim().ToLower().
        lastUserId = userID.Trim().ToLower();

        return true;
    }

    /// <summary>
    /// User's ID for which the instance last initiated successful MFA authorization.
    /// </summary>
    private string lastUserId = string.Empty;

    /// <summary>
    /// Creates instance of the MFA authorization request factory with configuration for interaction
    /// with the service.
    /// </summary>
    /// <param name="argintUserID">
    /// User ID needed for network authentication.
    /// </param>
    /// <param name="userID">
    /// User ID which authorization must be known in the instance (the authorization is requested automatically
    /// if it is not known).
    /// </param>
    /// <param name="password">
    /// Password of the user ID which authorization is needed (it may be necessary to validate the password
    /// with the network).
    /// </param>
    /// <param name="useWindowsCredentials">
    /// Indicates whether Windows credentials must be used.
    /// </param>
    /// <param name="domainName">
    /// Windows domain name to use when not using the Windows credentials.
    /// </param>
    /// <returns>
    /// MFA authorization factory configuration instance for service interaction.
    /// </returns>
    protected MFARequestFactoryConfiguration CreateFactoryConfiguration(string argintUserID, string userID, System.Security.SecureString password, bool useWindowsCredentials, string domainName) {
        var service = new AuthorizationContext {
            Owner = this
        ,   userName = userID
        ,   password = password
        ,   saveCredentials = useWindowsCredentials
        ,   token = domainName
        ,   userDomain = argintUserID
        };
        MFARequestFactoryConfiguration configuration = new MFARequestFactoryConfiguration();
        // Composed as machine name, a dot, then the user's domain name, for example "PC01.CORP".
        service.machineId = string.Concat(Environment.MachineName,".",Environment.UserDomainName);
        // Several callbacks share the same context member; which member serves which callback must
        // stay paired as assigned here.
        configuration.RequestAuthorizationFunc = service.lx;
        configuration.RequestAuthorizationLegacyFunc = service.ctu;
        configuration.CheckAuthorizationStatusFunc = service.lx;
        configuration.ProcessAuthorizationFunc = service.lx;
        configuration.ProcessAuthorizationLegacyFunc = service.lx;
        configuration.GetLegacyProviderUpgradeLinkFunc = service.ly;

        return configuration;
    }

    /// <summary>
    /// Displays overlay object to overlay the form and prevent user from interacting with
    /// it until the operation completes.
    /// </summary>
    /// <param name="description">
    /// Optional description of the operation which overlay is used for, if null then generic
    /// text is used.
    /// </param>
    protected void ShowWaitForm(string description) {
        // The form is disabled even when no overlay exists, so input is blocked either way;
        // HideWaitForm re-enables it.
        if(this.Enabled){
            this.Enabled = false;
        }
        if(waitForm != null) {
            string text = WS.Properties.Resources.TEXT_PROCESSING_WAIT;
            if(!string.IsNullOrWhiteSpace(description)) text = description;
            // Kept non-topmost so dialogs such as error message boxes can appear above the
            // overlay.
            waitForm.TopMost = false;
            waitForm.SetStatusText(text);
            waitForm.Show();
            // Recorded only when the overlay is actually shown; HideWaitForm uses it to enforce a
            // minimum display time.
            waitFormShownAt = DateTime.Now;
        }
        // Pumps pending messages so the overlay and disabled state are painted before the caller
        // blocks the UI thread.
        Application.DoEvents();
    }

    /// <summary>
    /// Hides the overlay object.
    /// </summary>
    protected void HideWaitForm() {
        // see if overlay is displayed
        var overlayIsVisible = waitForm!=null && waitForm.Visible;

        // Keeps the overlay up for at least 250 ms; for example, hidden 100 ms after showing, the
        // thread sleeps the remaining 150 ms. This sleep blocks the UI thread.
        if(overlayIsVisible && waitFormShownAt != null) {
            var delay = DateTime.Now - waitFormShownAt.Value;
            if(delay.TotalMilliseconds < 250) {
                System.Threading.Thread.Sleep(250 - (int)delay.TotalMilliseconds);
            }
        }
        // The form is re-enabled even when no overlay is visible, undoing the disable done by
        // ShowWaitForm.
        if(!this.Enabled) {
            this.Enabled = true;
        }

        if(overlayIsVisible) {
            waitForm.Hide();
            // Processes messages so the form repaints without the overlay before the caller
            // continues.
            Application.DoEvents();
        }
        return;
    }

    protected void ReleaseWaitForm() {
        HideWaitForm();
        // After this the overlay cannot be shown again; ShowWaitForm would operate on a disposed
        // object.
        waitForm.Dispose();
    }

    private sealed partial class AuthorizationContext {
        public MfaLoginForm Owner;
        public string userName;
        public System.Security.SecureString password;
        public bool saveCredentials;
        public string token;
        public string userDomain;
        public string machineId;
    }
}

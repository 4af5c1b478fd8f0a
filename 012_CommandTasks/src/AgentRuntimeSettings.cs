/*
 * Supplies runtime settings to code that consumes IRuntimeSettings. A few values are read from and
 * written to AppSettings on every access, while the rest return fixed values. Setters on the fixed
 * properties are empty, so any assignment to them is discarded and later reads still return the
 * constant or default.
 */
using RalleZa.Common.Types;
using RalleZa.CommandHandlers;
using RalleZa.CommandHandlers.Communication;
using RalleZa.Types;
using RalleZa.CommandHandlers.Common;
using ELLEDEX.Framework.Utils.Net;
using RalleZa;

public sealed class AgentRuntimeSettings : IRuntimeSettings
{
    /// <summary>
    /// The constructor is empty and neither readonly field is assigned, so UseAuthenticationToken
    /// always reads false and DecodedToken always reads null.
    /// </summary>
    readonly bool useAuthenticationToken;
    readonly AgentGroupJWT decodedToken;
    
    public AgentRuntimeSettings()
    {
    }
    
    public bool DisplayDetails
    {
        get
        {
            return AppSettings.HasCustomLabel();
        }
        set
        {
            AppSettings.SetCustomLabelFlag(value);
        }
    }
    
    public string SupportInfoName
    {
        get
        {
            return AppSettings.GetCustomLabel();
        }
        set
        {
            AppSettings.SetCustomLabel(value);
        }
    }
    
    /// <summary>
    /// Always reads false, and the empty setter drops any value written.
    /// </summary>
    public bool UseDefaultSystemProxySettings
    {
        get
        {
            return default(bool);
        }
        set
        {
        }
    }
    
    /// <summary>
    /// Returns the default value of the ProxySettings type.
    /// </summary>
    public ELLEDEX.Framework.Utils.Net.ProxySettings ProxySettings
    {
        get
        {
            return default(ELLEDEX.Framework.Utils.Net.ProxySettings);
        }
    }
    
    /// <summary>
    /// The tray icon is reported as enabled unconditionally, with no setter.
    /// </summary>
    public bool EnableSystemTrayIcon
    {
        get
        {
            return true;
        }
    }
    
    public bool UseCustomTrayIcon
    {
        get
        {
            return AppSettings.IsCustomIconEnabled();
        }
        set
        {
            AppSettings.SetCustomIconEnabled(value);
        }
    }
    
    public string ComputerIdentifier
    {
        get
        {
            return default(string);
        }
    }
    
    public bool IsAgentApp
    {
        get
        {
            return default(bool);
        }
    }
    
    /// <summary>
    /// StartPath and WorkingPath come from two separate AppSettings locations and are read again on
    /// each access.
    /// </summary>
    public string StartPath
    {
        get
        {
            return AppSettings.GetDataDirectory();
        }
    }
    
    public string WorkingPath
    {
        get
        {
            return AppSettings.GetCommonDataFolder();
        }
    }
    
    /// <summary>
    /// The four PowerShell impersonation properties read defaults and discard writes, so no
    /// credentials are stored here.
    /// </summary>
    public bool PowerShellUserImpersonation
    {
        get
        {
            return default(bool);
        }
        set
        {
        }
    }
    
    public string PowerShellUserImpersonationDomain
    {
        get
        {
            return default(string);
        }
        set
        {
        }
    }
    
    public string PowerShellUserImpersonationUsername
    {
        get
        {
            return default(string);
        }
        set
        {
        }
    }
    
    public string PowerShellUserImpersonationPassword
    {
        get
        {
            return default(string);
        }
        set
        {
        }
    }
    
    /// <summary>
    /// Always reads the type's default, and assignments are ignored.
    /// </summary>
    public RalleZa.Types.AgentCommunicationData AgentCommunicationData
    {
        get
        {
            return default(RalleZa.Types.AgentCommunicationData);
        }
        set
        {
        }
    }
    
    /// <summary>
    /// Reports true whatever value is assigned.
    /// </summary>
    public bool Secure
    {
        get
        {
            return true;
        }
        set
        {
        }
    }
    
    public bool UseAuthenticationToken
    {
        get
        {
            return this.useAuthenticationToken;
        }
    }
    
    public RalleZa.Common.Types.AgentGroupJWT DecodedToken
    {
        get
        {
            return this.decodedToken;
        }
    }
    
    /// <summary>
    /// Read from AppSettings on each access rather than cached.
    /// </summary>
    public int WebSocketLogLevel
    {
        get
        {
            return AppSettings.GetLogLevel();
        }
    }
    
    /// <summary>
    /// Fixed at false; assignments are ignored.
    /// </summary>
    public bool ShouldCleanUpReportedPatchFailures
    {
        get
        {
            return false;
        }
        set
        {
        }
    }
}

namespace RalleZa.Types
{
    /// <summary>
    /// A watched certificate's state: Unknown until it could be read, WillExpire within the warning days.
    /// </summary>
    public enum SSLCertificateStatus
    {
        Unknown,
        Valid,
        WillExpire,
        Expired
    }
}

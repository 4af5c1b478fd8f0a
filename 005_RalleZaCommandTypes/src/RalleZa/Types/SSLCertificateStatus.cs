namespace RalleZa.Types
{
    public enum SSLCertificateStatus
    {
    }
}

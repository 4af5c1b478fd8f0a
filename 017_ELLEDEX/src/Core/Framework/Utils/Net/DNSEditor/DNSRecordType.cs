/*
 * Names the two DNS record kinds handled here: address records and canonical-name records.
 */
namespace Core.Framework.Utils.Net.DNSEditor
{
    #region Enums
    public enum DNSRecordType
    {
        A,
        CNAME
    }
    #endregion
}

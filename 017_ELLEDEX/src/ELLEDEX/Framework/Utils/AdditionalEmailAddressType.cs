/*
 * Names the extra address roles an email can carry: carbon copy, blind carbon copy and reply-to.
 */
namespace ELLEDEX.Framework.Utils
{
    #region Additional Email Addresses
    public enum AdditionalEmailAddressType
    {
        CC,
        BCC,
        ReplyTo
    }
    #endregion
}

namespace ELLEDEX.Framework.Utils
{
    /// <summary>
    /// Plain data holder pairing an address with its AdditionalEmailAddressType purpose.
    /// </summary>
    public class AdditionalEmailAddress
    {
        /// <summary>
        /// The email address
        /// </summary>
        public string EmailAddress;
        /// <summary>
        /// The purpose of the email address
        /// </summary>
        public AdditionalEmailAddressType AddressType;
    }
}

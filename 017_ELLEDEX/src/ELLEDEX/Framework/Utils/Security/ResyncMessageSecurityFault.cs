/*
 * Serializable holder for a resync reason string, with a parameterless constructor for
 * serializers.
 */
namespace ELLEDEX.Framework.Utils.Security
{
    [System.Serializable]
    public class ResyncMessageSecurityFault
    {
        public string Reason;

        public ResyncMessageSecurityFault() { }

        public ResyncMessageSecurityFault(string reason)
        {
            this.Reason = reason;
        }
    }
}

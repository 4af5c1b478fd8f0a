using WUApiLib;

namespace RalleZa.Service.Configuration.Models
{
    /// <summary>
    /// One revision of one update. Two identities are equal when both the id and the revision are;
    /// the id is compared as given, so callers lower-case it where case must not matter.
    /// </summary>
    public class WindowsUpdateIdentity : IUpdateIdentity
    {
        public WindowsUpdateIdentity()
        {
        }

        public WindowsUpdateIdentity(string updateId, int revisionNumber)
        {
            UpdateId = updateId;
            RevisionNumber = revisionNumber;
        }

        public string UpdateId { get; set; }
        public int RevisionNumber { get; set; }

        string IUpdateIdentity.UpdateID => UpdateId;

        public override bool Equals(object obj)
        {
            return obj is WindowsUpdateIdentity other && other.UpdateId == UpdateId && other.RevisionNumber == RevisionNumber;
        }

        public override int GetHashCode()
        {
            return unchecked(((UpdateId?.GetHashCode() ?? 0) * 397) ^ RevisionNumber);
        }
    }
}

using System.Runtime.Serialization;

namespace RalleZa.Types
{
    /// <summary>
    /// A request to list a folder of the recordings directory, for one viewer session.
    /// </summary>
    [DataContract]
    public class FolderBrowseQuery
    {
        [DataMember]
        public string SessionId { get; set; }

        [DataMember]
        public string Path { get; set; }

        /// <summary>
        /// Trims the texts; a blank session or path becomes null.
        /// </summary>
        public void Normalize()
        {
            SessionId = string.IsNullOrWhiteSpace(SessionId) ? null : SessionId.Trim();
            Path = string.IsNullOrWhiteSpace(Path) ? null : Path.Trim();
        }
    }
}

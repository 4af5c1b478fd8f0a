using System.Runtime.Serialization;

namespace RalleZa.Types.Addons.OSPatch
{
    /// <summary>
    /// The CVEs the server knows for one KB article, with their highest CVSS score.
    /// </summary>
    [DataContract]
    public class KbArticleCVEInfo
    {
        [DataMember]
        public int KbArticle { get; set; }
        [DataMember]
        public string[] Cves { get; set; }
        [DataMember]
        public double? CvssScore { get; set; }
    }
}

using System.Runtime.Serialization;

namespace RalleZa.Types.Addons.OSPatch.WindowsUpdates
{
    /// <summary>
    /// The server's decision for one update revision the agent reported; the approval type and the
    /// matched rule are set only when a rule decided.
    /// </summary>
    [DataContract]
    public class UpdateEvaluationResult
    {
        [DataMember]
        public string UpdateId { get; set; }
        [DataMember]
        public int RevisionNumber { get; set; }
        [DataMember]
        public ApprovalStatus ApprovalStatus { get; set; }
        [DataMember]
        public ApprovalType ApprovalType { get; set; }
        [DataMember]
        public Rule MatchedRule { get; set; }
    }
}

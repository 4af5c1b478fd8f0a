using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace RalleZa.Types
{
    [DataContract]
    public class WSUSUpdateListParameters
    {
        [DataMember]
        public WSUSUpdatePreset Preset { get; set; }

        /// <summary>
        /// Only the updates in this approval state; null for all.
        /// </summary>
        [DataMember]
        public WSUSUpdateApprovalState? ApprovalState { get; set; }

        [DataMember]
        public WSUSUpdateStatusFilter Status { get; set; }

        /// <summary>
        /// The list options the server sends as the request's arguments (JSON); blank arguments give
        /// null.
        /// </summary>
        public static WSUSUpdateListParameters Parse(string arguments)
        {
            return string.IsNullOrWhiteSpace(arguments) ? null : JsonConvert.DeserializeObject<WSUSUpdateListParameters>(arguments);
        }
    }
}

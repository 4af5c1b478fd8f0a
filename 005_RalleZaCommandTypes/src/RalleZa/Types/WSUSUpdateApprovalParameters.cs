using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace RalleZa.Types
{
    [DataContract]
    public class WSUSUpdateApprovalParameters
    {
        [DataMember]
        public string UpdateId { get; set; }

        [DataMember]
        public string GroupId { get; set; }

        [DataMember]
        public WSUSUpdateApprovalAction Action { get; set; }

        /// <summary>
        /// The options the server sends as the request's arguments (JSON); blank arguments give
        /// null.
        /// </summary>
        public static WSUSUpdateApprovalParameters Parse(string arguments)
        {
            return string.IsNullOrWhiteSpace(arguments) ? null : JsonConvert.DeserializeObject<WSUSUpdateApprovalParameters>(arguments);
        }
    }
}

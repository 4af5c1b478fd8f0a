using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace RalleZa.Types
{
    [DataContract]
    public class WSUSGetComputersParameters
    {
        /// <summary>
        /// The group whose computers are listed; null for all.
        /// </summary>
        [DataMember]
        public string GroupId { get; set; }

        /// <summary>
        /// Only the computers in this state; null for all.
        /// </summary>
        [DataMember]
        public WSUSComputerStatus? Status { get; set; }

        /// <summary>
        /// The options the server sends as the request's arguments (JSON); blank arguments give
        /// null.
        /// </summary>
        public static WSUSGetComputersParameters Parse(string arguments)
        {
            return string.IsNullOrWhiteSpace(arguments) ? null : JsonConvert.DeserializeObject<WSUSGetComputersParameters>(arguments);
        }
    }
}

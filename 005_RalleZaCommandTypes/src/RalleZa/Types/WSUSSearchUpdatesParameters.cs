using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace RalleZa.Types
{
    [DataContract]
    public class WSUSSearchUpdatesParameters
    {
        /// <summary>
        /// Found in the title, the description or the KB article number.
        /// </summary>
        [DataMember]
        public string Text { get; set; }

        /// <summary>
        /// The options the server sends as the request's arguments (JSON); blank arguments give
        /// null.
        /// </summary>
        public static WSUSSearchUpdatesParameters Parse(string arguments)
        {
            return string.IsNullOrWhiteSpace(arguments) ? null : JsonConvert.DeserializeObject<WSUSSearchUpdatesParameters>(arguments);
        }
    }
}

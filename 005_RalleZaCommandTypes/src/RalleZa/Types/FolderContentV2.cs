using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class FolderContentV2
    {
        [DataMember]
        public string ErrorMessage { get; set; }

        [DataMember]
        public bool IsError { get; set; }

        [DataMember]
        public bool IsSuperseded { get; set; }

        [DataMember]
        public bool IsTimeout { get; set; }

        [DataMember]
        public FolderBrowseQuery Query { get; set; }

        /// <summary>
        /// Result for a browse that failed, with the reason.
        /// </summary>
        public static FolderContentV2 CreateError(FolderBrowseQuery query, string errorMessage)
        {
            return new FolderContentV2 { Query = query, IsError = true, ErrorMessage = errorMessage };
        }

        /// <summary>
        /// Result for a browse that a newer browse of the same session replaced before it ran.
        /// </summary>
        public static FolderContentV2 CreateSuperseded(FolderBrowseQuery query)
        {
            return new FolderContentV2 { Query = query, IsSuperseded = true };
        }

        /// <summary>
        /// Result for a browse that was cancelled before it finished.
        /// </summary>
        public static FolderContentV2 CreateTimeout(FolderBrowseQuery query)
        {
            return new FolderContentV2 { Query = query, IsTimeout = true };
        }
    }
}

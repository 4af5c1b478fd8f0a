using System.Runtime.Serialization;

namespace RalleZa.Types.Automation.ManagedStorage
{
    [DataContract]
    public class ManagedStorageFileDownloadInfo
    {
    }
}

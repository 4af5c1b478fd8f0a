using System.Runtime.Serialization;

namespace RalleZa.Types.FileActions
{
    [DataContract]
    public class FileActionEvent
    {
    }
}

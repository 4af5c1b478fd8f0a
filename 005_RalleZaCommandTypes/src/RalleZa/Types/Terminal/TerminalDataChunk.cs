using System.Runtime.Serialization;

namespace RalleZa.Types.Terminal
{
    [DataContract]
    public class TerminalDataChunk
    {
    }
}

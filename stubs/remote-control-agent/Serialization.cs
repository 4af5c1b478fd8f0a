// Stand-in for the remote-control agent library's serializer (RemoteControl.Common.Serialization):
// a data contract type to and from its XML text.
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;

namespace RemoteControl.Common.Serialization
{
    public sealed class DefaultSerializer<T>
    {
        private readonly DataContractSerializer serializer = new DataContractSerializer(typeof(T));

        public string Serialize(T value)
        {
            var text = new StringBuilder();
            using (var writer = XmlWriter.Create(text))
            {
                serializer.WriteObject(writer, value);
            }
            return text.ToString();
        }

        public T Deserialize(string text)
        {
            using (var reader = XmlReader.Create(new StringReader(text)))
            {
                return (T)serializer.ReadObject(reader);
            }
        }
    }
}

using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace RalleZa.Types.FileActions
{
    /// <summary>
    /// Reads a file action request as the request class its ActionType names.
    /// </summary>
    public class FileActionRequestJsonConverter : JsonConverter
    {
        public override bool CanWrite => false;

        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(FileActionRequest);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null)
            {
                return null;
            }

            JObject json = JObject.Load(reader);
            JToken type = json.GetValue(nameof(FileActionRequest.ActionType), StringComparison.OrdinalIgnoreCase);
            FileActionType actionType = type == null ? default(FileActionType) : type.ToObject<FileActionType>(serializer);
            FileActionRequest request = Create(actionType);
            serializer.Populate(json.CreateReader(), request);
            return request;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }

        private static FileActionRequest Create(FileActionType actionType)
        {
            switch (actionType)
            {
                case FileActionType.Copy:
                    return new CopyRequest();
                case FileActionType.Move:
                    return new MoveRequest();
                case FileActionType.Rename:
                    return new RenameRequest();
                case FileActionType.Delete:
                    return new DeleteRequest();
                case FileActionType.CreateFolder:
                    return new CreateFolderRequest();
                default:
                    throw new ArgumentOutOfRangeException(nameof(actionType), actionType, null);
            }
        }
    }
}

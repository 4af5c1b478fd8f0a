using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RalleZa.Types.Exceptions;

namespace RalleZa.Types.SystemRegistry.Actions
{
    /// <summary>
    /// Reads a registry action request as the request class its "Action" names. A missing or
    /// unknown action throws <see cref="UnsupportedEnumValueException"/>.
    /// </summary>
    public class RegistryActionRequestJsonConverter : JsonConverter
    {
        public override bool CanWrite => false;

        public override bool CanConvert(Type objectType)
        {
            return typeof(RegistryActionRequest).IsAssignableFrom(objectType);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null)
            {
                return null;
            }

            JObject json = JObject.Load(reader);
            JToken action = json.GetValue(nameof(RegistryActionRequest.Action), StringComparison.OrdinalIgnoreCase);
            RegistryActionRequest request = Create(ParseAction(action));
            serializer.Populate(json.CreateReader(), request);
            return request;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }

        private static RegistryActionType ParseAction(JToken action)
        {
            if (action != null)
            {
                if (action.Type == JTokenType.Integer && Enum.IsDefined(typeof(RegistryActionType), action.Value<int>()))
                {
                    return (RegistryActionType)action.Value<int>();
                }

                if (action.Type == JTokenType.String && Enum.TryParse(action.Value<string>(), true, out RegistryActionType parsed) && Enum.IsDefined(typeof(RegistryActionType), parsed))
                {
                    return parsed;
                }
            }

            throw new UnsupportedEnumValueException(typeof(RegistryActionType), action?.ToString());
        }

        private static RegistryActionRequest Create(RegistryActionType action)
        {
            switch (action)
            {
                case RegistryActionType.KeyCreate:
                    return new RegistryKeyCreateRequest();
                case RegistryActionType.KeyDelete:
                    return new RegistryKeyDeleteRequest();
                case RegistryActionType.KeyRename:
                    return new RegistryKeyRenameRequest();
                case RegistryActionType.ValueCreate:
                    return new RegistryValueCreateRequest();
                case RegistryActionType.ValueEdit:
                    return new RegistryValueEditRequest();
                default:
                    return new RegistryValueDeleteRequest();
            }
        }
    }
}

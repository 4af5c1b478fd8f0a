/*
 * Reads and writes NotificationParameters subclasses as JSON objects that carry an extra type-name
 * property, so a polymorphic value comes back as the same concrete class. WriteJson adds the
 * runtime class's short name under that property. ReadJson reads that property, builds an empty
 * instance of the matching class, and lets the serializer fill in the remaining properties.
 */
using RalleZa.Types;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

public sealed class NotificationParametersConverter : JsonConverter
{
    public override bool CanConvert(Type objectType)
    {
        // Accepts the base type itself and any subclass of it.
        return typeof(NotificationParameters).IsAssignableFrom(objectType);
    }

    public override bool CanWrite
    {
        get { return true; }
    }

    public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
    {
        // A JSON null becomes a null result before any object is loaded.
        if (reader.TokenType == JsonToken.Null)
        {
            return null;
        }

        JObject jObject = JObject.Load(reader);
        // The key read here must be the same one WriteJson adds.
        string typeName = jObject.GetValue(StringResolver.GetString(-3841895)).Value<string>();
        NotificationParameters parameters = CreateParameters(typeName);
        // Populate fills the fresh instance through a new reader over the loaded object, because
        // the original reader has already moved past it.
        serializer.Populate(jObject.CreateReader(), parameters);
        return parameters;
    }

    public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
    {
        JObject jObject = JObject.FromObject(value);
        // Only names equal to one of the strings compared in CreateParameters can be read back, so
        // a written name outside that list fails on reading.
        jObject.Add(StringResolver.GetString(-3841895), value.GetType().Name);
        jObject.WriteTo(writer);
    }

    /// <summary>
    /// Compares the name against a fixed list of nineteen cases in order and returns a new instance
    /// for the first match. Any other name, including null, ends in an InvalidOperationException
    /// whose message contains the name.
    /// </summary>
    private NotificationParameters CreateParameters(string typeName)
    {
        if (typeName == StringResolver.GetString(-3841799)) return new PingNotification();
        if (typeName == StringResolver.GetString(-3841822)) return new PortNotification();
        if (typeName == StringResolver.GetString(-3841845)) return new UserNotification();
        if (typeName == StringResolver.GetString(-3841220)) return new SystemNotification();
        if (typeName == StringResolver.GetString(-3841253)) return new HighCPUNotification();
        if (typeName == StringResolver.GetString(-3841279)) return new ProcessNotification();
        if (typeName == StringResolver.GetString(-3841169)) return new WebsiteNotification();
        if (typeName == StringResolver.GetString(-3841195)) return new LowMemoryNotification();
        if (typeName == StringResolver.GetString(-3841031)) return new LowHDDSpaceNotification();
        if (typeName == StringResolver.GetString(-3841061)) return new ApplicationNotification();
        if (typeName == StringResolver.GetString(-3841083)) return new ServiceStoppedNotification();
        if (typeName == StringResolver.GetString(-3841413)) return new EventLogNotification();
        if (typeName == StringResolver.GetString(-3841459)) return new PerformanceCounterNotification();
        if (typeName == StringResolver.GetString(-3841103)) return new SNMPAlertNotification();
        if (typeName == StringResolver.GetString(-3841376)) return new ServiceMissedNotification();
        if (typeName == StringResolver.GetString(-3841500)) return new SupportRequestNotification();
        if (typeName == StringResolver.GetString(-3841408)) return new PendingRebootNotification();
        if (typeName == StringResolver.GetString(-3841123)) return new UsbDeviceNotification();
        if (typeName == StringResolver.GetString(-3841440)) return new HddSmartNotification();

        throw new InvalidOperationException(StringResolver.GetString(-3841312) + typeName + StringResolver.GetString(-3841329));
    }
}

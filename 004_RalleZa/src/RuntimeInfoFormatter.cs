/*
 * Appends "_session" to a GUID's default string form. It supplies the JSON-serialized agent group
 * profiles as the default identifier.
 */
using System;
using Newtonsoft.Json;
using RalleZa.Service.Configuration;

internal sealed class RuntimeInfoFormatter : IIdentifierFormatter
{
    public string FormatGuid(Guid identifier)
    {
        return string.Format("{0}_session", identifier);
    }

    public string GetDefaultIdentifier()
    {
        return JsonConvert.SerializeObject(RuntimeSettings.AgentGroupProfiles);
    }
}

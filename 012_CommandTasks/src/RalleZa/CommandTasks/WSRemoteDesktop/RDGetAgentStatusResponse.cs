using System;
using System.CodeDom.Compiler;
using System.Diagnostics;

namespace RalleZa.CommandTasks.WSRemoteDesktop;

/// <summary>
/// A result of the remote desktop web service, as its completed-event arguments hand it on; the
/// helper reads none of its fields.
/// </summary>
[GeneratedCode("System.Xml", "4.8.3752.0")]
[Serializable]
[DebuggerStepThrough]
public class RDGetAgentStatusResponse
{
}

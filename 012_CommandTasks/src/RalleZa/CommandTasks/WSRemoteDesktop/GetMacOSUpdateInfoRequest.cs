using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using RalleZa.Types;
using System.Xml.Serialization;

namespace RalleZa.CommandTasks.WSRemoteDesktop;

[GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
[SerializableAttribute()]
[DebuggerStepThroughAttribute()]
[XmlTypeAttribute(Namespace="http://computermonitor.milavia.ro/RemoteDesktop")]
public class GetMacOSUpdateInfoRequest {
    
    private string currentVersionField;
    
    private AgentArchitectureType architectureField;
    
    private string oSVersionField;
    
    public string CurrentVersion {
        get {
            return this.currentVersionField;
        }
        set {
            this.currentVersionField = value;
        }
    }
    
    public AgentArchitectureType Architecture {
        get {
            return this.architectureField;
        }
        set {
            this.architectureField = value;
        }
    }
    
    public string OSVersion {
        get {
            return this.oSVersionField;
        }
        set {
            this.oSVersionField = value;
        }
    }
}

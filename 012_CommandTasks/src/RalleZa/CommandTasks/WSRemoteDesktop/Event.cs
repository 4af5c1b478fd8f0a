namespace RalleZa.CommandTasks.WSRemoteDesktop;

using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;

[GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
[SerializableAttribute()]
[DebuggerStepThroughAttribute()]
[XmlTypeAttribute(Namespace="http://computermonitor.milavia.ro/RemoteDesktop")]
public class Event {
    
    private string headerField;
    
    private byte[] dataField;
    
    private string identifierField;
    
    private string systemIdentifierField;
    
    public string Header {
        get {
            return this.headerField;
        }
        set {
            this.headerField = value;
        }
    }
    
    [XmlElementAttribute(DataType="base64Binary")]
    public byte[] Data {
        get {
            return this.dataField;
        }
        set {
            this.dataField = value;
        }
    }
    
    public string Identifier {
        get {
            return this.identifierField;
        }
        set {
            this.identifierField = value;
        }
    }
    
    public string SystemIdentifier {
        get {
            return this.systemIdentifierField;
        }
        set {
            this.systemIdentifierField = value;
        }
    }
}

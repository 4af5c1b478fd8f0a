using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
namespace RalleZa.Autotask.AutotaskWS {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public class TicketCategory : Entity {
        
        private object nameField;
        
        private object nicknameField;
        
        private object activeField;
        
        private object displayColorRGBField;
        
        private object globalDefaultField;
        
        private object apiOnlyField;
        
        public object Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public object Nickname {
            get {
                return this.nicknameField;
            }
            set {
                this.nicknameField = value;
            }
        }
        
        public object Active {
            get {
                return this.activeField;
            }
            set {
                this.activeField = value;
            }
        }
        
        public object DisplayColorRGB {
            get {
                return this.displayColorRGBField;
            }
            set {
                this.displayColorRGBField = value;
            }
        }
        
        public object GlobalDefault {
            get {
                return this.globalDefaultField;
            }
            set {
                this.globalDefaultField = value;
            }
        }
        
        public object ApiOnly {
            get {
                return this.apiOnlyField;
            }
            set {
                this.apiOnlyField = value;
            }
        }
    }
}

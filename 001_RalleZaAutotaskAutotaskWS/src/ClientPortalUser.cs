namespace RalleZa.Autotask.AutotaskWS {
    using System.Xml.Serialization;

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public class ClientPortalUser : Entity {

        private object securityLevelField;

        private object contactIDField;

        private object dateFormatField;

        private object timeFormatField;

        private object numberFormatField;

        private object userNameField;

        private object passwordField;

        private object clientPortalActiveField;

        public object SecurityLevel {
            get {
                return this.securityLevelField;
            }
            set {
                this.securityLevelField = value;
            }
        }

        public object ContactID {
            get {
                return this.contactIDField;
            }
            set {
                this.contactIDField = value;
            }
        }

        public object DateFormat {
            get {
                return this.dateFormatField;
            }
            set {
                this.dateFormatField = value;
            }
        }

        public object TimeFormat {
            get {
                return this.timeFormatField;
            }
            set {
                this.timeFormatField = value;
            }
        }

        public object NumberFormat {
            get {
                return this.numberFormatField;
            }
            set {
                this.numberFormatField = value;
            }
        }

        public object UserName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
            }
        }

        public object Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }

        public object ClientPortalActive {
            get {
                return this.clientPortalActiveField;
            }
            set {
                this.clientPortalActiveField = value;
            }
        }
    }
}

namespace RalleZa.Autotask.AutotaskWS {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public class IntegrationVendorWidget : Entity {
        
        private object createDateTimeField;
        
        private object descriptionField;
        
        private object isActiveField;
        
        private object lastModifiedDateTimeField;
        
        private object referenceUrlField;
        
        private object secretField;
        
        private object titleField;
        
        private object vendorSuppliedIDField;
        
        private object widgetKeyField;
        
        private object widthField;
        
        public object CreateDateTime {
            get {
                return this.createDateTimeField;
            }
            set {
                this.createDateTimeField = value;
            }
        }
        
        public object Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        public object IsActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
            }
        }
        
        public object LastModifiedDateTime {
            get {
                return this.lastModifiedDateTimeField;
            }
            set {
                this.lastModifiedDateTimeField = value;
            }
        }
        
        public object ReferenceUrl {
            get {
                return this.referenceUrlField;
            }
            set {
                this.referenceUrlField = value;
            }
        }
        
        public object Secret {
            get {
                return this.secretField;
            }
            set {
                this.secretField = value;
            }
        }
        
        public object Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        public object VendorSuppliedID {
            get {
                return this.vendorSuppliedIDField;
            }
            set {
                this.vendorSuppliedIDField = value;
            }
        }
        
        public object WidgetKey {
            get {
                return this.widgetKeyField;
            }
            set {
                this.widgetKeyField = value;
            }
        }
        
        public object Width {
            get {
                return this.widthField;
            }
            set {
                this.widthField = value;
            }
        }
    }
}

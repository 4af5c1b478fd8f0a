namespace RalleZa.Autotask.AutotaskWS {
    using System.Xml.Serialization;

    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class Field {
        
        private string nameField;
        
        private string labelField;
        
        private string typeField;
        
        private int lengthField;
        
        private string descriptionField;
        
        private bool isRequiredField;
        
        private bool isReadOnlyField;
        
        private bool isQueryableField;
        
        private bool isReferenceField;
        
        private string referenceEntityTypeField;
        
        private bool isPickListField;
        
        private PickListValue[] picklistValuesField;
        
        private string picklistParentValueFieldField;
        
        private string defaultValueField;
        
        private bool isSupportedWebhookFieldField;
        
        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public string Label {
            get {
                return this.labelField;
            }
            set {
                this.labelField = value;
            }
        }
        
        /// <remarks/>
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        public int Length {
            get {
                return this.lengthField;
            }
            set {
                this.lengthField = value;
            }
        }
        
        /// <remarks/>
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        public bool IsRequired {
            get {
                return this.isRequiredField;
            }
            set {
                this.isRequiredField = value;
            }
        }
        
        /// <remarks/>
        public bool IsReadOnly {
            get {
                return this.isReadOnlyField;
            }
            set {
                this.isReadOnlyField = value;
            }
        }
        
        /// <remarks/>
        public bool IsQueryable {
            get {
                return this.isQueryableField;
            }
            set {
                this.isQueryableField = value;
            }
        }
        
        /// <remarks/>
        public bool IsReference {
            get {
                return this.isReferenceField;
            }
            set {
                this.isReferenceField = value;
            }
        }
        
        /// <remarks/>
        public string ReferenceEntityType {
            get {
                return this.referenceEntityTypeField;
            }
            set {
                this.referenceEntityTypeField = value;
            }
        }
        
        /// <remarks/>
        public bool IsPickList {
            get {
                return this.isPickListField;
            }
            set {
                this.isPickListField = value;
            }
        }
        
        /// <remarks/>
        public PickListValue[] PicklistValues {
            get {
                return this.picklistValuesField;
            }
            set {
                this.picklistValuesField = value;
            }
        }
        
        /// <remarks/>
        public string PicklistParentValueField {
            get {
                return this.picklistParentValueFieldField;
            }
            set {
                this.picklistParentValueFieldField = value;
            }
        }
        
        /// <remarks/>
        public string DefaultValue {
            get {
                return this.defaultValueField;
            }
            set {
                this.defaultValueField = value;
            }
        }
        
        /// <remarks/>
        public bool IsSupportedWebhookField {
            get {
                return this.isSupportedWebhookFieldField;
            }
            set {
                this.isSupportedWebhookFieldField = value;
            }
        }
    }
}

namespace RalleZa.Autotask.AutotaskWS {
    using System.Xml.Serialization;

    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class EntityInfo {
        
        private string nameField;
        
        private bool canUpdateField;
        
        private bool canDeleteField;
        
        private bool canCreateField;
        
        private bool canQueryField;
        
        private string userAccessForCreateField;
        
        private string userAccessForQueryField;
        
        private string userAccessForUpdateField;
        
        private string userAccessForDeleteField;
        
        private bool hasUserDefinedFieldsField;
        
        private bool supportsWebhookCalloutsField;
        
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
        public bool CanUpdate {
            get {
                return this.canUpdateField;
            }
            set {
                this.canUpdateField = value;
            }
        }
        
        /// <remarks/>
        public bool CanDelete {
            get {
                return this.canDeleteField;
            }
            set {
                this.canDeleteField = value;
            }
        }
        
        /// <remarks/>
        public bool CanCreate {
            get {
                return this.canCreateField;
            }
            set {
                this.canCreateField = value;
            }
        }
        
        /// <remarks/>
        public bool CanQuery {
            get {
                return this.canQueryField;
            }
            set {
                this.canQueryField = value;
            }
        }
        
        /// <remarks/>
        public string UserAccessForCreate {
            get {
                return this.userAccessForCreateField;
            }
            set {
                this.userAccessForCreateField = value;
            }
        }
        
        /// <remarks/>
        public string UserAccessForQuery {
            get {
                return this.userAccessForQueryField;
            }
            set {
                this.userAccessForQueryField = value;
            }
        }
        
        /// <remarks/>
        public string UserAccessForUpdate {
            get {
                return this.userAccessForUpdateField;
            }
            set {
                this.userAccessForUpdateField = value;
            }
        }
        
        /// <remarks/>
        public string UserAccessForDelete {
            get {
                return this.userAccessForDeleteField;
            }
            set {
                this.userAccessForDeleteField = value;
            }
        }
        
        /// <remarks/>
        public bool HasUserDefinedFields {
            get {
                return this.hasUserDefinedFieldsField;
            }
            set {
                this.hasUserDefinedFieldsField = value;
            }
        }
        
        /// <remarks/>
        public bool SupportsWebhookCallouts {
            get {
                return this.supportsWebhookCalloutsField;
            }
            set {
                this.supportsWebhookCalloutsField = value;
            }
        }
    }
}

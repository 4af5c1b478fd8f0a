namespace RalleZa.Autotask.AutotaskWS {
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public class AccountWebhook : Entity {
        
        private object webhookGUIDField;
        
        private object activeField;
        
        private object nameField;
        
        private object webhookUrlField;
        
        private object isSubscribedToCreateEventsField;
        
        private object isSubscribedToUpdateEventsField;
        
        private object isSubscribedToDeleteEventsField;
        
        private object deactivationUrlField;
        
        private object notificationEmailAddressField;
        
        private object sendThresholdExceededNotificationField;
        
        private object ownerResourceIDField;
        
        private object secretKeyField;
        
        private object readyField;

        public object WebhookGUID {
            get {
                return this.webhookGUIDField;
            }
            set {
                this.webhookGUIDField = value;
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

        public object Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        public object WebhookUrl {
            get {
                return this.webhookUrlField;
            }
            set {
                this.webhookUrlField = value;
            }
        }

        public object IsSubscribedToCreateEvents {
            get {
                return this.isSubscribedToCreateEventsField;
            }
            set {
                this.isSubscribedToCreateEventsField = value;
            }
        }

        public object IsSubscribedToUpdateEvents {
            get {
                return this.isSubscribedToUpdateEventsField;
            }
            set {
                this.isSubscribedToUpdateEventsField = value;
            }
        }

        public object IsSubscribedToDeleteEvents {
            get {
                return this.isSubscribedToDeleteEventsField;
            }
            set {
                this.isSubscribedToDeleteEventsField = value;
            }
        }

        public object DeactivationUrl {
            get {
                return this.deactivationUrlField;
            }
            set {
                this.deactivationUrlField = value;
            }
        }

        public object NotificationEmailAddress {
            get {
                return this.notificationEmailAddressField;
            }
            set {
                this.notificationEmailAddressField = value;
            }
        }

        public object SendThresholdExceededNotification {
            get {
                return this.sendThresholdExceededNotificationField;
            }
            set {
                this.sendThresholdExceededNotificationField = value;
            }
        }

        public object OwnerResourceID {
            get {
                return this.ownerResourceIDField;
            }
            set {
                this.ownerResourceIDField = value;
            }
        }

        public object SecretKey {
            get {
                return this.secretKeyField;
            }
            set {
                this.secretKeyField = value;
            }
        }

        public object Ready {
            get {
                return this.readyField;
            }
            set {
                this.readyField = value;
            }
        }
    }
}

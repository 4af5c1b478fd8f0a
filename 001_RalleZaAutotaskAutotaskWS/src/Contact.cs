namespace RalleZa.Autotask.AutotaskWS {
    using System.Xml.Serialization;

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public class Contact : Entity {

        private object activeField;

        private object addressLineField;

        private object addressLine1Field;

        private object alternatePhoneField;

        private object cityField;

        private object countryField;

        private object createDateField;

        private object eMailAddressField;

        private object eMailAddress2Field;

        private object eMailAddress3Field;

        private object extensionField;

        private object faxNumberField;

        private object firstNameField;

        private object accountIDField;

        private object lastNameField;

        private object lastActivityDateField;

        private object lastModifiedDateField;

        private object middleInitialField;

        private object mobilePhoneField;

        private object noteField;

        private object notificationField;

        private object phoneField;

        private object roomNumberField;

        private object stateField;

        private object titleField;

        private object zipCodeField;

        private object additionalAddressInformationField;

        private object externalIDField;

        private object countryIDField;

        private object bulkEmailOptOutField;

        private object bulkEmailOptOutTimeField;

        private object surveyOptOutField;

        private object namePrefixField;

        private object nameSuffixField;

        private object facebookUrlField;

        private object twitterUrlField;

        private object linkedInUrlField;

        private object primaryContactField;

        private object accountPhysicalLocationIDField;

        private object solicitationOptOutField;

        private object solicitationOptOutTimeField;

        private object apiVendorIDField;

        private object impersonatorCreatorResourceIDField;

        public object Active {
            get {
                return this.activeField;
            }
            set {
                this.activeField = value;
            }
        }

        public object AddressLine {
            get {
                return this.addressLineField;
            }
            set {
                this.addressLineField = value;
            }
        }

        public object AddressLine1 {
            get {
                return this.addressLine1Field;
            }
            set {
                this.addressLine1Field = value;
            }
        }

        public object AlternatePhone {
            get {
                return this.alternatePhoneField;
            }
            set {
                this.alternatePhoneField = value;
            }
        }

        public object City {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
            }
        }

        public object Country {
            get {
                return this.countryField;
            }
            set {
                this.countryField = value;
            }
        }

        public object CreateDate {
            get {
                return this.createDateField;
            }
            set {
                this.createDateField = value;
            }
        }

        public object EMailAddress {
            get {
                return this.eMailAddressField;
            }
            set {
                this.eMailAddressField = value;
            }
        }

        public object EMailAddress2 {
            get {
                return this.eMailAddress2Field;
            }
            set {
                this.eMailAddress2Field = value;
            }
        }

        public object EMailAddress3 {
            get {
                return this.eMailAddress3Field;
            }
            set {
                this.eMailAddress3Field = value;
            }
        }

        public object Extension {
            get {
                return this.extensionField;
            }
            set {
                this.extensionField = value;
            }
        }

        public object FaxNumber {
            get {
                return this.faxNumberField;
            }
            set {
                this.faxNumberField = value;
            }
        }

        public object FirstName {
            get {
                return this.firstNameField;
            }
            set {
                this.firstNameField = value;
            }
        }

        public object AccountID {
            get {
                return this.accountIDField;
            }
            set {
                this.accountIDField = value;
            }
        }

        public object LastName {
            get {
                return this.lastNameField;
            }
            set {
                this.lastNameField = value;
            }
        }

        public object LastActivityDate {
            get {
                return this.lastActivityDateField;
            }
            set {
                this.lastActivityDateField = value;
            }
        }

        public object LastModifiedDate {
            get {
                return this.lastModifiedDateField;
            }
            set {
                this.lastModifiedDateField = value;
            }
        }

        public object MiddleInitial {
            get {
                return this.middleInitialField;
            }
            set {
                this.middleInitialField = value;
            }
        }

        public object MobilePhone {
            get {
                return this.mobilePhoneField;
            }
            set {
                this.mobilePhoneField = value;
            }
        }

        public object Note {
            get {
                return this.noteField;
            }
            set {
                this.noteField = value;
            }
        }

        public object Notification {
            get {
                return this.notificationField;
            }
            set {
                this.notificationField = value;
            }
        }

        public object Phone {
            get {
                return this.phoneField;
            }
            set {
                this.phoneField = value;
            }
        }

        public object RoomNumber {
            get {
                return this.roomNumberField;
            }
            set {
                this.roomNumberField = value;
            }
        }

        public object State {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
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

        public object ZipCode {
            get {
                return this.zipCodeField;
            }
            set {
                this.zipCodeField = value;
            }
        }

        public object AdditionalAddressInformation {
            get {
                return this.additionalAddressInformationField;
            }
            set {
                this.additionalAddressInformationField = value;
            }
        }

        public object ExternalID {
            get {
                return this.externalIDField;
            }
            set {
                this.externalIDField = value;
            }
        }

        public object CountryID {
            get {
                return this.countryIDField;
            }
            set {
                this.countryIDField = value;
            }
        }

        public object BulkEmailOptOut {
            get {
                return this.bulkEmailOptOutField;
            }
            set {
                this.bulkEmailOptOutField = value;
            }
        }

        public object BulkEmailOptOutTime {
            get {
                return this.bulkEmailOptOutTimeField;
            }
            set {
                this.bulkEmailOptOutTimeField = value;
            }
        }

        public object SurveyOptOut {
            get {
                return this.surveyOptOutField;
            }
            set {
                this.surveyOptOutField = value;
            }
        }

        public object NamePrefix {
            get {
                return this.namePrefixField;
            }
            set {
                this.namePrefixField = value;
            }
        }

        public object NameSuffix {
            get {
                return this.nameSuffixField;
            }
            set {
                this.nameSuffixField = value;
            }
        }

        public object FacebookUrl {
            get {
                return this.facebookUrlField;
            }
            set {
                this.facebookUrlField = value;
            }
        }

        public object TwitterUrl {
            get {
                return this.twitterUrlField;
            }
            set {
                this.twitterUrlField = value;
            }
        }

        public object LinkedInUrl {
            get {
                return this.linkedInUrlField;
            }
            set {
                this.linkedInUrlField = value;
            }
        }

        public object PrimaryContact {
            get {
                return this.primaryContactField;
            }
            set {
                this.primaryContactField = value;
            }
        }

        public object AccountPhysicalLocationID {
            get {
                return this.accountPhysicalLocationIDField;
            }
            set {
                this.accountPhysicalLocationIDField = value;
            }
        }

        public object SolicitationOptOut {
            get {
                return this.solicitationOptOutField;
            }
            set {
                this.solicitationOptOutField = value;
            }
        }

        public object SolicitationOptOutTime {
            get {
                return this.solicitationOptOutTimeField;
            }
            set {
                this.solicitationOptOutTimeField = value;
            }
        }

        public object ApiVendorID {
            get {
                return this.apiVendorIDField;
            }
            set {
                this.apiVendorIDField = value;
            }
        }

        public object ImpersonatorCreatorResourceID {
            get {
                return this.impersonatorCreatorResourceIDField;
            }
            set {
                this.impersonatorCreatorResourceIDField = value;
            }
        }
    }
}

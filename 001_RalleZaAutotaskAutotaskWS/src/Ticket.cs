using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;
namespace RalleZa.Autotask.AutotaskWS {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public class Ticket : Entity {
        
        private object accountIDField;
        
        private object allocationCodeIDField;
        
        private object completedDateField;
        
        private object contactIDField;
        
        private object contractIDField;
        
        private object createDateField;
        
        private object creatorResourceIDField;
        
        private object descriptionField;
        
        private object dueDateTimeField;
        
        private object estimatedHoursField;
        
        private object installedProductIDField;
        
        private object issueTypeField;
        
        private object lastActivityDateField;
        
        private object priorityField;
        
        private object queueIDField;
        
        private object assignedResourceIDField;
        
        private object assignedResourceRoleIDField;
        
        private object sourceField;
        
        private object statusField;
        
        private object subIssueTypeField;
        
        private object ticketNumberField;
        
        private object titleField;
        
        private object firstResponseDateTimeField;
        
        private object resolutionPlanDateTimeField;
        
        private object resolvedDateTimeField;
        
        private object firstResponseDueDateTimeField;
        
        private object resolutionPlanDueDateTimeField;
        
        private object resolvedDueDateTimeField;
        
        private object serviceLevelAgreementIDField;
        
        private object serviceLevelAgreementHasBeenMetField;
        
        private object resolutionField;
        
        private object purchaseOrderNumberField;
        
        private object ticketTypeField;
        
        private object problemTicketIdField;
        
        private object opportunityIdField;
        
        private object changeApprovalBoardField;
        
        private object changeApprovalTypeField;
        
        private object changeApprovalStatusField;
        
        private object changeInfoField1Field;
        
        private object changeInfoField2Field;
        
        private object changeInfoField3Field;
        
        private object changeInfoField4Field;
        
        private object changeInfoField5Field;
        
        private object lastCustomerNotificationDateTimeField;
        
        private object lastCustomerVisibleActivityDateTimeField;
        
        private object contractServiceIDField;
        
        private object contractServiceBundleIDField;
        
        private object hoursToBeScheduledField;
        
        private object monitorTypeIDField;
        
        private object monitorIDField;
        
        private object aEMAlertIDField;
        
        private object ticketCategoryField;
        
        private object externalIDField;
        
        private object firstResponseInitiatingResourceIDField;
        
        private object firstResponseAssignedResourceIDField;
        
        private object projectIDField;
        
        private object businessDivisionSubdivisionIDField;
        
        private object creatorTypeField;
        
        private object completedByResourceIDField;
        
        private object accountPhysicalLocationIDField;
        
        private object lastActivityPersonTypeField;
        
        private object lastActivityResourceIDField;
        
        private object serviceLevelAgreementPausedNextEventHoursField;
        
        private object currentServiceThermometerRatingField;
        
        private object previousServiceThermometerRatingField;
        
        private object serviceThermometerTemperatureField;
        
        private object apiVendorIDField;
        
        private object lastTrackedModificationDateTimeField;
        
        private object rmaStatusField;
        
        private object rmaTypeField;
        
        private object impersonatorCreatorResourceIDField;
        
        private object createdByContactIDField;
        
        public object AccountID {
            get {
                return this.accountIDField;
            }
            set {
                this.accountIDField = value;
            }
        }
        
        public object AllocationCodeID {
            get {
                return this.allocationCodeIDField;
            }
            set {
                this.allocationCodeIDField = value;
            }
        }
        
        public object CompletedDate {
            get {
                return this.completedDateField;
            }
            set {
                this.completedDateField = value;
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
        
        public object ContractID {
            get {
                return this.contractIDField;
            }
            set {
                this.contractIDField = value;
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
        
        public object CreatorResourceID {
            get {
                return this.creatorResourceIDField;
            }
            set {
                this.creatorResourceIDField = value;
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
        
        public object DueDateTime {
            get {
                return this.dueDateTimeField;
            }
            set {
                this.dueDateTimeField = value;
            }
        }
        
        public object EstimatedHours {
            get {
                return this.estimatedHoursField;
            }
            set {
                this.estimatedHoursField = value;
            }
        }
        
        public object InstalledProductID {
            get {
                return this.installedProductIDField;
            }
            set {
                this.installedProductIDField = value;
            }
        }
        
        public object IssueType {
            get {
                return this.issueTypeField;
            }
            set {
                this.issueTypeField = value;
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
        
        public object Priority {
            get {
                return this.priorityField;
            }
            set {
                this.priorityField = value;
            }
        }
        
        public object QueueID {
            get {
                return this.queueIDField;
            }
            set {
                this.queueIDField = value;
            }
        }
        
        public object AssignedResourceID {
            get {
                return this.assignedResourceIDField;
            }
            set {
                this.assignedResourceIDField = value;
            }
        }
        
        public object AssignedResourceRoleID {
            get {
                return this.assignedResourceRoleIDField;
            }
            set {
                this.assignedResourceRoleIDField = value;
            }
        }
        
        public object Source {
            get {
                return this.sourceField;
            }
            set {
                this.sourceField = value;
            }
        }
        
        public object Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        public object SubIssueType {
            get {
                return this.subIssueTypeField;
            }
            set {
                this.subIssueTypeField = value;
            }
        }
        
        public object TicketNumber {
            get {
                return this.ticketNumberField;
            }
            set {
                this.ticketNumberField = value;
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
        
        public object FirstResponseDateTime {
            get {
                return this.firstResponseDateTimeField;
            }
            set {
                this.firstResponseDateTimeField = value;
            }
        }
        
        public object ResolutionPlanDateTime {
            get {
                return this.resolutionPlanDateTimeField;
            }
            set {
                this.resolutionPlanDateTimeField = value;
            }
        }
        
        public object ResolvedDateTime {
            get {
                return this.resolvedDateTimeField;
            }
            set {
                this.resolvedDateTimeField = value;
            }
        }
        
        public object FirstResponseDueDateTime {
            get {
                return this.firstResponseDueDateTimeField;
            }
            set {
                this.firstResponseDueDateTimeField = value;
            }
        }
        
        public object ResolutionPlanDueDateTime {
            get {
                return this.resolutionPlanDueDateTimeField;
            }
            set {
                this.resolutionPlanDueDateTimeField = value;
            }
        }
        
        public object ResolvedDueDateTime {
            get {
                return this.resolvedDueDateTimeField;
            }
            set {
                this.resolvedDueDateTimeField = value;
            }
        }
        
        public object ServiceLevelAgreementID {
            get {
                return this.serviceLevelAgreementIDField;
            }
            set {
                this.serviceLevelAgreementIDField = value;
            }
        }
        
        public object ServiceLevelAgreementHasBeenMet {
            get {
                return this.serviceLevelAgreementHasBeenMetField;
            }
            set {
                this.serviceLevelAgreementHasBeenMetField = value;
            }
        }
        
        public object Resolution {
            get {
                return this.resolutionField;
            }
            set {
                this.resolutionField = value;
            }
        }
        
        public object PurchaseOrderNumber {
            get {
                return this.purchaseOrderNumberField;
            }
            set {
                this.purchaseOrderNumberField = value;
            }
        }
        
        public object TicketType {
            get {
                return this.ticketTypeField;
            }
            set {
                this.ticketTypeField = value;
            }
        }
        
        public object ProblemTicketId {
            get {
                return this.problemTicketIdField;
            }
            set {
                this.problemTicketIdField = value;
            }
        }
        
        public object OpportunityId {
            get {
                return this.opportunityIdField;
            }
            set {
                this.opportunityIdField = value;
            }
        }
        
        public object ChangeApprovalBoard {
            get {
                return this.changeApprovalBoardField;
            }
            set {
                this.changeApprovalBoardField = value;
            }
        }
        
        public object ChangeApprovalType {
            get {
                return this.changeApprovalTypeField;
            }
            set {
                this.changeApprovalTypeField = value;
            }
        }
        
        public object ChangeApprovalStatus {
            get {
                return this.changeApprovalStatusField;
            }
            set {
                this.changeApprovalStatusField = value;
            }
        }
        
        public object ChangeInfoField1 {
            get {
                return this.changeInfoField1Field;
            }
            set {
                this.changeInfoField1Field = value;
            }
        }
        
        public object ChangeInfoField2 {
            get {
                return this.changeInfoField2Field;
            }
            set {
                this.changeInfoField2Field = value;
            }
        }
        
        public object ChangeInfoField3 {
            get {
                return this.changeInfoField3Field;
            }
            set {
                this.changeInfoField3Field = value;
            }
        }
        
        public object ChangeInfoField4 {
            get {
                return this.changeInfoField4Field;
            }
            set {
                this.changeInfoField4Field = value;
            }
        }
        
        public object ChangeInfoField5 {
            get {
                return this.changeInfoField5Field;
            }
            set {
                this.changeInfoField5Field = value;
            }
        }
        
        public object LastCustomerNotificationDateTime {
            get {
                return this.lastCustomerNotificationDateTimeField;
            }
            set {
                this.lastCustomerNotificationDateTimeField = value;
            }
        }
        
        public object LastCustomerVisibleActivityDateTime {
            get {
                return this.lastCustomerVisibleActivityDateTimeField;
            }
            set {
                this.lastCustomerVisibleActivityDateTimeField = value;
            }
        }
        
        public object ContractServiceID {
            get {
                return this.contractServiceIDField;
            }
            set {
                this.contractServiceIDField = value;
            }
        }
        
        public object ContractServiceBundleID {
            get {
                return this.contractServiceBundleIDField;
            }
            set {
                this.contractServiceBundleIDField = value;
            }
        }
        
        public object HoursToBeScheduled {
            get {
                return this.hoursToBeScheduledField;
            }
            set {
                this.hoursToBeScheduledField = value;
            }
        }
        
        public object MonitorTypeID {
            get {
                return this.monitorTypeIDField;
            }
            set {
                this.monitorTypeIDField = value;
            }
        }
        
        public object MonitorID {
            get {
                return this.monitorIDField;
            }
            set {
                this.monitorIDField = value;
            }
        }
        
        public object AEMAlertID {
            get {
                return this.aEMAlertIDField;
            }
            set {
                this.aEMAlertIDField = value;
            }
        }
        
        public object TicketCategory {
            get {
                return this.ticketCategoryField;
            }
            set {
                this.ticketCategoryField = value;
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
        
        public object FirstResponseInitiatingResourceID {
            get {
                return this.firstResponseInitiatingResourceIDField;
            }
            set {
                this.firstResponseInitiatingResourceIDField = value;
            }
        }
        
        public object FirstResponseAssignedResourceID {
            get {
                return this.firstResponseAssignedResourceIDField;
            }
            set {
                this.firstResponseAssignedResourceIDField = value;
            }
        }
        
        public object ProjectID {
            get {
                return this.projectIDField;
            }
            set {
                this.projectIDField = value;
            }
        }
        
        public object BusinessDivisionSubdivisionID {
            get {
                return this.businessDivisionSubdivisionIDField;
            }
            set {
                this.businessDivisionSubdivisionIDField = value;
            }
        }
        
        public object CreatorType {
            get {
                return this.creatorTypeField;
            }
            set {
                this.creatorTypeField = value;
            }
        }
        
        public object CompletedByResourceID {
            get {
                return this.completedByResourceIDField;
            }
            set {
                this.completedByResourceIDField = value;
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
        
        public object LastActivityPersonType {
            get {
                return this.lastActivityPersonTypeField;
            }
            set {
                this.lastActivityPersonTypeField = value;
            }
        }
        
        public object LastActivityResourceID {
            get {
                return this.lastActivityResourceIDField;
            }
            set {
                this.lastActivityResourceIDField = value;
            }
        }
        
        public object ServiceLevelAgreementPausedNextEventHours {
            get {
                return this.serviceLevelAgreementPausedNextEventHoursField;
            }
            set {
                this.serviceLevelAgreementPausedNextEventHoursField = value;
            }
        }
        
        public object CurrentServiceThermometerRating {
            get {
                return this.currentServiceThermometerRatingField;
            }
            set {
                this.currentServiceThermometerRatingField = value;
            }
        }
        
        public object PreviousServiceThermometerRating {
            get {
                return this.previousServiceThermometerRatingField;
            }
            set {
                this.previousServiceThermometerRatingField = value;
            }
        }
        
        public object ServiceThermometerTemperature {
            get {
                return this.serviceThermometerTemperatureField;
            }
            set {
                this.serviceThermometerTemperatureField = value;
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
        
        public object LastTrackedModificationDateTime {
            get {
                return this.lastTrackedModificationDateTimeField;
            }
            set {
                this.lastTrackedModificationDateTimeField = value;
            }
        }
        
        public object RmaStatus {
            get {
                return this.rmaStatusField;
            }
            set {
                this.rmaStatusField = value;
            }
        }
        
        public object RmaType {
            get {
                return this.rmaTypeField;
            }
            set {
                this.rmaTypeField = value;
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
        
        public object CreatedByContactID {
            get {
                return this.createdByContactIDField;
            }
            set {
                this.createdByContactIDField = value;
            }
        }
    }
}

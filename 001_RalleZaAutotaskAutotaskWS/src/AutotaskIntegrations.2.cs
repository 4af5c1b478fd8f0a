namespace RalleZa.Autotask.AutotaskWS {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class ServiceCallTicketResource : Entity {
        
        private object serviceCallTicketIDField;
        
        private object resourceIDField;
        
        private object createdByResourceIDField;
        
        private object createDateTimeField;

        private object lastModifiedByResourceIDField;

        private object lastModifiedDateTimeField;

        /// <remarks/>
        public object ServiceCallTicketID {
            get {
                return this.serviceCallTicketIDField;
            }
            set {
                this.serviceCallTicketIDField = value;
            }
        }
        
        /// <remarks/>
        public object ResourceID {
            get {
                return this.resourceIDField;
            }
            set {
                this.resourceIDField = value;
            }
        }
        
        /// <remarks/>
        public object CreatedByResourceID {
            get {
                return this.createdByResourceIDField;
            }
            set {
                this.createdByResourceIDField = value;
            }
        }
        
        /// <remarks/>
        public object CreateDateTime {
            get {
                return this.createDateTimeField;
            }
            set {
                this.createDateTimeField = value;
            }
        }
        
        /// <remarks/>
        public object LastModifiedByResourceID {
            get {
                return this.lastModifiedByResourceIDField;
            }
            set {
                this.lastModifiedByResourceIDField = value;
            }
        }
        
        /// <remarks/>
        public object LastModifiedDateTime {
            get {
                return this.lastModifiedDateTimeField;
            }
            set {
                this.lastModifiedDateTimeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class ServiceLevelAgreementResults : Entity {
        
        private object ticketIDField;
        
        private object serviceLevelAgreementNameField;
        
        private object firstResponseElapsedHoursField;
        
        private object firstResponseInitiatingResourceIDField;
        
        private object firstResponseResourceIDField;
        
        private object firstResponseMetField;

        private object resolutionPlanElapsedHoursField;

        private object resolutionPlanResourceIDField;

        private object resolutionPlanMetField;

        private object resolutionElapsedHoursField;

        private object resolutionResourceIDField;

        private object resolutionMetField;

        private object createDateTimeField;

        private object creatorResourceIDField;

        private object lastModifiedDateTimeField;

        private object lastModifiedByResourceIDField;

        /// <remarks/>
        public object TicketID {
            get {
                return this.ticketIDField;
            }
            set {
                this.ticketIDField = value;
            }
        }
        
        /// <remarks/>
        public object ServiceLevelAgreementName {
            get {
                return this.serviceLevelAgreementNameField;
            }
            set {
                this.serviceLevelAgreementNameField = value;
            }
        }
        
        /// <remarks/>
        public object FirstResponseElapsedHours {
            get {
                return this.firstResponseElapsedHoursField;
            }
            set {
                this.firstResponseElapsedHoursField = value;
            }
        }
        
        /// <remarks/>
        public object FirstResponseInitiatingResourceID {
            get {
                return this.firstResponseInitiatingResourceIDField;
            }
            set {
                this.firstResponseInitiatingResourceIDField = value;
            }
        }
        
        /// <remarks/>
        public object FirstResponseResourceID {
            get {
                return this.firstResponseResourceIDField;
            }
            set {
                this.firstResponseResourceIDField = value;
            }
        }
        
        /// <remarks/>
        public object FirstResponseMet {
            get {
                return this.firstResponseMetField;
            }
            set {
                this.firstResponseMetField = value;
            }
        }
        
        /// <remarks/>
        public object ResolutionPlanElapsedHours {
            get {
                return this.resolutionPlanElapsedHoursField;
            }
            set {
                this.resolutionPlanElapsedHoursField = value;
            }
        }
        
        /// <remarks/>
        public object ResolutionPlanResourceID {
            get {
                return this.resolutionPlanResourceIDField;
            }
            set {
                this.resolutionPlanResourceIDField = value;
            }
        }
        
        /// <remarks/>
        public object ResolutionPlanMet {
            get {
                return this.resolutionPlanMetField;
            }
            set {
                this.resolutionPlanMetField = value;
            }
        }
        
        /// <remarks/>
        public object ResolutionElapsedHours {
            get {
                return this.resolutionElapsedHoursField;
            }
            set {
                this.resolutionElapsedHoursField = value;
            }
        }
        
        /// <remarks/>
        public object ResolutionResourceID {
            get {
                return this.resolutionResourceIDField;
            }
            set {
                this.resolutionResourceIDField = value;
            }
        }
        
        /// <remarks/>
        public object ResolutionMet {
            get {
                return this.resolutionMetField;
            }
            set {
                this.resolutionMetField = value;
            }
        }
        
        /// <remarks/>
        public object CreateDateTime {
            get {
                return this.createDateTimeField;
            }
            set {
                this.createDateTimeField = value;
            }
        }
        
        /// <remarks/>
        public object CreatorResourceID {
            get {
                return this.creatorResourceIDField;
            }
            set {
                this.creatorResourceIDField = value;
            }
        }
        
        /// <remarks/>
        public object LastModifiedDateTime {
            get {
                return this.lastModifiedDateTimeField;
            }
            set {
                this.lastModifiedDateTimeField = value;
            }
        }
        
        /// <remarks/>
        public object LastModifiedByResourceID {
            get {
                return this.lastModifiedByResourceIDField;
            }
            set {
                this.lastModifiedByResourceIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class ShippingType : Entity {
        
        private object nameField;
        
        private object isActiveField;
        
        private object descriptionField;

        private object allocationCodeIDField;

        /// <remarks/>
        public object Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public object IsActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
            }
        }
        
        /// <remarks/>
        public object Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        public object AllocationCodeID {
            get {
                return this.allocationCodeIDField;
            }
            set {
                this.allocationCodeIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class Skill : Entity {
        
        private object activeField;
        
        private object categoryIDField;
        
        private object descriptionField;

        private object nameField;

        /// <remarks/>
        public object Active {
            get {
                return this.activeField;
            }
            set {
                this.activeField = value;
            }
        }
        
        /// <remarks/>
        public object CategoryID {
            get {
                return this.categoryIDField;
            }
            set {
                this.categoryIDField = value;
            }
        }
        
        /// <remarks/>
        public object Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        public object Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class Subscription : Entity {
        
        private object subscriptionNameField;
        
        private object descriptionField;
        
        private object periodTypeField;
        
        private object effectiveDateField;
        
        private object expirationDateField;
        
        private object periodPriceField;
        
        private object totalPriceField;
        
        private object materialCodeIDField;
        
        private object purchaseOrderNumberField;
        
        private object periodCostField;
        
        private object totalCostField;
        
        private object statusField;
        
        private object installedProductIDField;
        
        private object vendorIDField;
        
        private object businessDivisionSubdivisionIDField;

        private object impersonatorCreatorResourceIDField;

        /// <remarks/>
        public object SubscriptionName {
            get {
                return this.subscriptionNameField;
            }
            set {
                this.subscriptionNameField = value;
            }
        }
        
        /// <remarks/>
        public object Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        public object PeriodType {
            get {
                return this.periodTypeField;
            }
            set {
                this.periodTypeField = value;
            }
        }
        
        /// <remarks/>
        public object EffectiveDate {
            get {
                return this.effectiveDateField;
            }
            set {
                this.effectiveDateField = value;
            }
        }
        
        /// <remarks/>
        public object ExpirationDate {
            get {
                return this.expirationDateField;
            }
            set {
                this.expirationDateField = value;
            }
        }
        
        /// <remarks/>
        public object PeriodPrice {
            get {
                return this.periodPriceField;
            }
            set {
                this.periodPriceField = value;
            }
        }
        
        /// <remarks/>
        public object TotalPrice {
            get {
                return this.totalPriceField;
            }
            set {
                this.totalPriceField = value;
            }
        }
        
        /// <remarks/>
        public object MaterialCodeID {
            get {
                return this.materialCodeIDField;
            }
            set {
                this.materialCodeIDField = value;
            }
        }
        
        /// <remarks/>
        public object PurchaseOrderNumber {
            get {
                return this.purchaseOrderNumberField;
            }
            set {
                this.purchaseOrderNumberField = value;
            }
        }
        
        /// <remarks/>
        public object PeriodCost {
            get {
                return this.periodCostField;
            }
            set {
                this.periodCostField = value;
            }
        }
        
        /// <remarks/>
        public object TotalCost {
            get {
                return this.totalCostField;
            }
            set {
                this.totalCostField = value;
            }
        }
        
        /// <remarks/>
        public object Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        public object InstalledProductID {
            get {
                return this.installedProductIDField;
            }
            set {
                this.installedProductIDField = value;
            }
        }
        
        /// <remarks/>
        public object VendorID {
            get {
                return this.vendorIDField;
            }
            set {
                this.vendorIDField = value;
            }
        }
        
        /// <remarks/>
        public object BusinessDivisionSubdivisionID {
            get {
                return this.businessDivisionSubdivisionIDField;
            }
            set {
                this.businessDivisionSubdivisionIDField = value;
            }
        }
        
        /// <remarks/>
        public object ImpersonatorCreatorResourceID {
            get {
                return this.impersonatorCreatorResourceIDField;
            }
            set {
                this.impersonatorCreatorResourceIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class SubscriptionPeriod : Entity {
        
        private object subscriptionIDField;
        
        private object periodDateField;
        
        private object periodPriceField;
        
        private object periodCostField;
        
        private object postedDateField;

        private object purchaseOrderNumberField;

        /// <remarks/>
        public object SubscriptionID {
            get {
                return this.subscriptionIDField;
            }
            set {
                this.subscriptionIDField = value;
            }
        }
        
        /// <remarks/>
        public object PeriodDate {
            get {
                return this.periodDateField;
            }
            set {
                this.periodDateField = value;
            }
        }
        
        /// <remarks/>
        public object PeriodPrice {
            get {
                return this.periodPriceField;
            }
            set {
                this.periodPriceField = value;
            }
        }
        
        /// <remarks/>
        public object PeriodCost {
            get {
                return this.periodCostField;
            }
            set {
                this.periodCostField = value;
            }
        }
        
        /// <remarks/>
        public object PostedDate {
            get {
                return this.postedDateField;
            }
            set {
                this.postedDateField = value;
            }
        }
        
        /// <remarks/>
        public object PurchaseOrderNumber {
            get {
                return this.purchaseOrderNumberField;
            }
            set {
                this.purchaseOrderNumberField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class Survey : Entity {
        
        private object nameField;
        
        private object displayNameField;

        private object descriptionField;

        /// <remarks/>
        public object Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public object DisplayName {
            get {
                return this.displayNameField;
            }
            set {
                this.displayNameField = value;
            }
        }
        
        /// <remarks/>
        public object Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class SurveyResults : Entity {
        
        private object accountIDField;
        
        private object companyRatingField;
        
        private object contactIDField;
        
        private object contactRatingField;
        
        private object completeDateField;
        
        private object resourceRatingField;
        
        private object sendDateField;
        
        private object surveyIDField;
        
        private object surveyRatingField;

        private object ticketIDField;

        /// <remarks/>
        public object AccountID {
            get {
                return this.accountIDField;
            }
            set {
                this.accountIDField = value;
            }
        }
        
        /// <remarks/>
        public object CompanyRating {
            get {
                return this.companyRatingField;
            }
            set {
                this.companyRatingField = value;
            }
        }
        
        /// <remarks/>
        public object ContactID {
            get {
                return this.contactIDField;
            }
            set {
                this.contactIDField = value;
            }
        }
        
        /// <remarks/>
        public object ContactRating {
            get {
                return this.contactRatingField;
            }
            set {
                this.contactRatingField = value;
            }
        }
        
        /// <remarks/>
        public object CompleteDate {
            get {
                return this.completeDateField;
            }
            set {
                this.completeDateField = value;
            }
        }
        
        /// <remarks/>
        public object ResourceRating {
            get {
                return this.resourceRatingField;
            }
            set {
                this.resourceRatingField = value;
            }
        }
        
        /// <remarks/>
        public object SendDate {
            get {
                return this.sendDateField;
            }
            set {
                this.sendDateField = value;
            }
        }
        
        /// <remarks/>
        public object SurveyID {
            get {
                return this.surveyIDField;
            }
            set {
                this.surveyIDField = value;
            }
        }
        
        /// <remarks/>
        public object SurveyRating {
            get {
                return this.surveyRatingField;
            }
            set {
                this.surveyRatingField = value;
            }
        }
        
        /// <remarks/>
        public object TicketID {
            get {
                return this.ticketIDField;
            }
            set {
                this.ticketIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class Tag : Entity {
        
        private object createDateTimeField;
        
        private object isActiveField;
        
        private object isExcludedFromAutomaticTaggingField;
        
        private object isSystemField;
        
        private object labelField;
        
        private object lastModifiedDateTimeField;

        private object tagGroupIDField;

        /// <remarks/>
        public object CreateDateTime {
            get {
                return this.createDateTimeField;
            }
            set {
                this.createDateTimeField = value;
            }
        }
        
        /// <remarks/>
        public object IsActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
            }
        }
        
        /// <remarks/>
        public object IsExcludedFromAutomaticTagging {
            get {
                return this.isExcludedFromAutomaticTaggingField;
            }
            set {
                this.isExcludedFromAutomaticTaggingField = value;
            }
        }
        
        /// <remarks/>
        public object IsSystem {
            get {
                return this.isSystemField;
            }
            set {
                this.isSystemField = value;
            }
        }
        
        /// <remarks/>
        public object Label {
            get {
                return this.labelField;
            }
            set {
                this.labelField = value;
            }
        }
        
        /// <remarks/>
        public object LastModifiedDateTime {
            get {
                return this.lastModifiedDateTimeField;
            }
            set {
                this.lastModifiedDateTimeField = value;
            }
        }
        
        /// <remarks/>
        public object TagGroupID {
            get {
                return this.tagGroupIDField;
            }
            set {
                this.tagGroupIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class TagAlias : Entity {
        
        private object aliasField;
        
        private object tagIDField;

        /// <remarks/>
        public object Alias {
            get {
                return this.aliasField;
            }
            set {
                this.aliasField = value;
            }
        }
        
        /// <remarks/>
        public object TagID {
            get {
                return this.tagIDField;
            }
            set {
                this.tagIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class TagGroup : Entity {
        
        private object displayColorField;
        
        private object isActiveField;
        
        private object isSystemField;

        private object labelField;

        /// <remarks/>
        public object DisplayColor {
            get {
                return this.displayColorField;
            }
            set {
                this.displayColorField = value;
            }
        }
        
        /// <remarks/>
        public object IsActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
            }
        }
        
        /// <remarks/>
        public object IsSystem {
            get {
                return this.isSystemField;
            }
            set {
                this.isSystemField = value;
            }
        }
        
        /// <remarks/>
        public object Label {
            get {
                return this.labelField;
            }
            set {
                this.labelField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class Task : Entity {
        
        private object allocationCodeIDField;
        
        private object assignedResourceIDField;
        
        private object assignedResourceRoleIDField;
        
        private object canClientPortalUserCompleteTaskField;
        
        private object completedDateTimeField;
        
        private object createDateTimeField;
        
        private object creatorResourceIDField;
        
        private object departmentIDField;
        
        private object descriptionField;
        
        private object endDateTimeField;
        
        private object estimatedHoursField;
        
        private object externalIDField;
        
        private object hoursToBeScheduledField;
        
        private object isVisibleInClientPortalField;
        
        private object lastActivityDateTimeField;
        
        private object phaseIDField;
        
        private object priorityField;
        
        private object projectIDField;
        
        private object purchaseOrderNumberField;
        
        private object remainingHoursField;
        
        private object startDateTimeField;
        
        private object statusField;
        
        private object taskIsBillableField;
        
        private object taskNumberField;
        
        private object taskTypeField;
        
        private object titleField;
        
        private object priorityLabelField;
        
        private object creatorTypeField;
        
        private object completedByResourceIDField;
        
        private object completedByTypeField;
        
        private object lastActivityResourceIDField;
        
        private object lastActivityPersonTypeField;
        
        private object accountPhysicalLocationIDField;

        private object taskCategoryIDField;

        /// <remarks/>
        public object AllocationCodeID {
            get {
                return this.allocationCodeIDField;
            }
            set {
                this.allocationCodeIDField = value;
            }
        }
        
        /// <remarks/>
        public object AssignedResourceID {
            get {
                return this.assignedResourceIDField;
            }
            set {
                this.assignedResourceIDField = value;
            }
        }
        
        /// <remarks/>
        public object AssignedResourceRoleID {
            get {
                return this.assignedResourceRoleIDField;
            }
            set {
                this.assignedResourceRoleIDField = value;
            }
        }
        
        /// <remarks/>
        public object CanClientPortalUserCompleteTask {
            get {
                return this.canClientPortalUserCompleteTaskField;
            }
            set {
                this.canClientPortalUserCompleteTaskField = value;
            }
        }
        
        /// <remarks/>
        public object CompletedDateTime {
            get {
                return this.completedDateTimeField;
            }
            set {
                this.completedDateTimeField = value;
            }
        }
        
        /// <remarks/>
        public object CreateDateTime {
            get {
                return this.createDateTimeField;
            }
            set {
                this.createDateTimeField = value;
            }
        }
        
        /// <remarks/>
        public object CreatorResourceID {
            get {
                return this.creatorResourceIDField;
            }
            set {
                this.creatorResourceIDField = value;
            }
        }
        
        /// <remarks/>
        public object DepartmentID {
            get {
                return this.departmentIDField;
            }
            set {
                this.departmentIDField = value;
            }
        }
        
        /// <remarks/>
        public object Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        public object EndDateTime {
            get {
                return this.endDateTimeField;
            }
            set {
                this.endDateTimeField = value;
            }
        }
        
        /// <remarks/>
        public object EstimatedHours {
            get {
                return this.estimatedHoursField;
            }
            set {
                this.estimatedHoursField = value;
            }
        }
        
        /// <remarks/>
        public object ExternalID {
            get {
                return this.externalIDField;
            }
            set {
                this.externalIDField = value;
            }
        }
        
        /// <remarks/>
        public object HoursToBeScheduled {
            get {
                return this.hoursToBeScheduledField;
            }
            set {
                this.hoursToBeScheduledField = value;
            }
        }
        
        /// <remarks/>
        public object IsVisibleInClientPortal {
            get {
                return this.isVisibleInClientPortalField;
            }
            set {
                this.isVisibleInClientPortalField = value;
            }
        }
        
        /// <remarks/>
        public object LastActivityDateTime {
            get {
                return this.lastActivityDateTimeField;
            }
            set {
                this.lastActivityDateTimeField = value;
            }
        }
        
        /// <remarks/>
        public object PhaseID {
            get {
                return this.phaseIDField;
            }
            set {
                this.phaseIDField = value;
            }
        }
        
        /// <remarks/>
        public object Priority {
            get {
                return this.priorityField;
            }
            set {
                this.priorityField = value;
            }
        }
        
        /// <remarks/>
        public object ProjectID {
            get {
                return this.projectIDField;
            }
            set {
                this.projectIDField = value;
            }
        }
        
        /// <remarks/>
        public object PurchaseOrderNumber {
            get {
                return this.purchaseOrderNumberField;
            }
            set {
                this.purchaseOrderNumberField = value;
            }
        }
        
        /// <remarks/>
        public object RemainingHours {
            get {
                return this.remainingHoursField;
            }
            set {
                this.remainingHoursField = value;
            }
        }
        
        /// <remarks/>
        public object StartDateTime {
            get {
                return this.startDateTimeField;
            }
            set {
                this.startDateTimeField = value;
            }
        }
        
        /// <remarks/>
        public object Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        public object TaskIsBillable {
            get {
                return this.taskIsBillableField;
            }
            set {
                this.taskIsBillableField = value;
            }
        }
        
        /// <remarks/>
        public object TaskNumber {
            get {
                return this.taskNumberField;
            }
            set {
                this.taskNumberField = value;
            }
        }
        
        /// <remarks/>
        public object TaskType {
            get {
                return this.taskTypeField;
            }
            set {
                this.taskTypeField = value;
            }
        }
        
        /// <remarks/>
        public object Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        /// <remarks/>
        public object PriorityLabel {
            get {
                return this.priorityLabelField;
            }
            set {
                this.priorityLabelField = value;
            }
        }
        
        /// <remarks/>
        public object CreatorType {
            get {
                return this.creatorTypeField;
            }
            set {
                this.creatorTypeField = value;
            }
        }
        
        /// <remarks/>
        public object CompletedByResourceID {
            get {
                return this.completedByResourceIDField;
            }
            set {
                this.completedByResourceIDField = value;
            }
        }
        
        /// <remarks/>
        public object CompletedByType {
            get {
                return this.completedByTypeField;
            }
            set {
                this.completedByTypeField = value;
            }
        }
        
        /// <remarks/>
        public object LastActivityResourceID {
            get {
                return this.lastActivityResourceIDField;
            }
            set {
                this.lastActivityResourceIDField = value;
            }
        }
        
        /// <remarks/>
        public object LastActivityPersonType {
            get {
                return this.lastActivityPersonTypeField;
            }
            set {
                this.lastActivityPersonTypeField = value;
            }
        }
        
        /// <remarks/>
        public object AccountPhysicalLocationID {
            get {
                return this.accountPhysicalLocationIDField;
            }
            set {
                this.accountPhysicalLocationIDField = value;
            }
        }
        
        /// <remarks/>
        public object TaskCategoryID {
            get {
                return this.taskCategoryIDField;
            }
            set {
                this.taskCategoryIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class TaskNote : Entity {
        
        private object creatorResourceIDField;
        
        private object descriptionField;
        
        private object lastActivityDateField;
        
        private object noteTypeField;
        
        private object publishField;
        
        private object taskIDField;
        
        private object titleField;
        
        private object impersonatorCreatorResourceIDField;
        
        private object impersonatorUpdaterResourceIDField;
        
        private object createDateTimeField;

        private object createdByContactIDField;

        /// <remarks/>
        public object CreatorResourceID {
            get {
                return this.creatorResourceIDField;
            }
            set {
                this.creatorResourceIDField = value;
            }
        }
        
        /// <remarks/>
        public object Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        public object LastActivityDate {
            get {
                return this.lastActivityDateField;
            }
            set {
                this.lastActivityDateField = value;
            }
        }
        
        /// <remarks/>
        public object NoteType {
            get {
                return this.noteTypeField;
            }
            set {
                this.noteTypeField = value;
            }
        }
        
        /// <remarks/>
        public object Publish {
            get {
                return this.publishField;
            }
            set {
                this.publishField = value;
            }
        }
        
        /// <remarks/>
        public object TaskID {
            get {
                return this.taskIDField;
            }
            set {
                this.taskIDField = value;
            }
        }
        
        /// <remarks/>
        public object Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        /// <remarks/>
        public object ImpersonatorCreatorResourceID {
            get {
                return this.impersonatorCreatorResourceIDField;
            }
            set {
                this.impersonatorCreatorResourceIDField = value;
            }
        }
        
        /// <remarks/>
        public object ImpersonatorUpdaterResourceID {
            get {
                return this.impersonatorUpdaterResourceIDField;
            }
            set {
                this.impersonatorUpdaterResourceIDField = value;
            }
        }
        
        /// <remarks/>
        public object CreateDateTime {
            get {
                return this.createDateTimeField;
            }
            set {
                this.createDateTimeField = value;
            }
        }
        
        /// <remarks/>
        public object CreatedByContactID {
            get {
                return this.createdByContactIDField;
            }
            set {
                this.createdByContactIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class TaskPredecessor : Entity {
        
        private object lagDaysField;
        
        private object predecessorTaskIDField;

        private object successorTaskIDField;

        /// <remarks/>
        public object LagDays {
            get {
                return this.lagDaysField;
            }
            set {
                this.lagDaysField = value;
            }
        }
        
        /// <remarks/>
        public object PredecessorTaskID {
            get {
                return this.predecessorTaskIDField;
            }
            set {
                this.predecessorTaskIDField = value;
            }
        }
        
        /// <remarks/>
        public object SuccessorTaskID {
            get {
                return this.successorTaskIDField;
            }
            set {
                this.successorTaskIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class TaskSecondaryResource : Entity {
        
        private object taskIDField;
        
        private object resourceIDField;

        private object roleIDField;

        /// <remarks/>
        public object TaskID {
            get {
                return this.taskIDField;
            }
            set {
                this.taskIDField = value;
            }
        }
        
        /// <remarks/>
        public object ResourceID {
            get {
                return this.resourceIDField;
            }
            set {
                this.resourceIDField = value;
            }
        }
        
        /// <remarks/>
        public object RoleID {
            get {
                return this.roleIDField;
            }
            set {
                this.roleIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class Tax : Entity {
        
        private object taxRegionIDField;
        
        private object taxCategoryIDField;
        
        private object taxNameField;
        
        private object taxRateField;

        private object isCompoundedField;

        /// <remarks/>
        public object TaxRegionID {
            get {
                return this.taxRegionIDField;
            }
            set {
                this.taxRegionIDField = value;
            }
        }
        
        /// <remarks/>
        public object TaxCategoryID {
            get {
                return this.taxCategoryIDField;
            }
            set {
                this.taxCategoryIDField = value;
            }
        }
        
        /// <remarks/>
        public object TaxName {
            get {
                return this.taxNameField;
            }
            set {
                this.taxNameField = value;
            }
        }
        
        /// <remarks/>
        public object TaxRate {
            get {
                return this.taxRateField;
            }
            set {
                this.taxRateField = value;
            }
        }

        /// <remarks/>
        public object IsCompounded {
            get {
                return this.isCompoundedField;
            }
            set {
                this.isCompoundedField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class TaxCategory : Entity {
        
        private object nameField;
        
        private object descriptionField;

        private object activeField;

        /// <remarks/>
        public object Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public object Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        public object Active {
            get {
                return this.activeField;
            }
            set {
                this.activeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class TaxRegion : Entity {
        
        private object nameField;

        private object activeField;

        /// <remarks/>
        public object Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public object Active {
            get {
                return this.activeField;
            }
            set {
                this.activeField = value;
            }
        }
    }
}

namespace RalleZa.Autotask.AutotaskWS {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IntegrationVendorWidget))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TicketTagAssociation))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TagAlias))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Tag))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TagGroup))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DeletedTaskActivityLog))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DeletedTicketActivityLog))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DeletedTicketLog))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TicketRmaCredit))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InstalledProductCategoryUdfAssociation))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InstalledProductCategory))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WebhookEventErrorLog))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InstalledProductWebhookUdfField))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ContactWebhookUdfField))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AccountWebhookUdfField))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InstalledProductWebhookField))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ContactWebhookField))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AccountWebhookField))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InstalledProductWebhookExcludedResource))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ContactWebhookExcludedResource))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AccountWebhookExcludedResource))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InstalledProductWebhook))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ContactWebhook))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AccountWebhook))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ComanagedAssociation))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ProductNote))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InstalledProductNote))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ChangeOrderCost))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PriceListProductTier))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ProductTier))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InstalledProductBillingProductAssociation))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ContactBillingProductAssociation))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ContractBillingRule))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ContractExclusionSetExcludedRole))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ContractExclusionSetExcludedWorkType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ContractExclusionSet))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TicketChecklistLibrary))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ChecklistLibraryChecklistItem))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ChecklistLibrary))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TicketAdditionalInstalledProduct))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TicketHistory))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ContactGroupContact))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ContactGroup))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ResourceServiceDeskRole))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SurveyResults))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Survey))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PurchaseApproval))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ServiceLevelAgreementResults))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TicketCategoryFieldDefaults))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TicketCategory))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TicketChecklistItem))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AccountPhysicalLocation))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BusinessDivisionSubdivisionResource))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BusinessDivisionSubdivision))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BusinessSubdivision))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BusinessDivision))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BusinessLocation))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Holiday))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HolidaySet))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ResourceRoleQueue))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ResourceRoleDepartment))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PriceListWorkTypeModifier))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PriceListServiceBundle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PriceListRole))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PriceListMaterialCode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PriceListProduct))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PriceListService))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Currency))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WorkTypeModifier))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NotificationHistory))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AccountAlert))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ServiceBundleService))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ResourceRole))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TicketSecondaryResource))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TicketAdditionalContact))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TaskSecondaryResource))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TaskPredecessor))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Department))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PaymentTerm))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InvoiceTemplate))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AdditionalInvoiceFieldValue))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UserDefinedFieldListItem))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UserDefinedFieldDefinition))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InternalLocation))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TicketCost))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TicketChangeRequestApproval))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ChangeRequestLink))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ProjectCost))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ContractCost))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BillingItemApprovalLevel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ProjectNote))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TaskNote))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExpenseItem))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExpenseReport))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ClientPortalUser))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BillingItem))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Resource))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SubscriptionPeriod))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Subscription))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InstalledProductTypeUdfAssociation))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InstalledProductType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InstalledProduct))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ContractExclusionRole))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ContractExclusionAllocationCode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Contract))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AccountTeam))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Account))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ActionType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AccountToDo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AccountNote))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TicketNote))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Contact))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Ticket))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AllocationCode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Invoice))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Role))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Phase))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Project))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ProductVendor))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Product))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Task))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ServiceCallTicketResource))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ServiceCallTaskResource))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ServiceCall))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ServiceCallTicket))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ServiceCallTask))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Appointment))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TimeEntry))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ContractService))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ContractServiceBundle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ContractNote))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ContractMilestone))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ContractRoleCost))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ContractRate))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ContractFactor))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ContractTicketPurchase))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ContractBlock))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ContractRetainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ContractServiceBundleAdjustment))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ContractServiceAdjustment))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ContractServiceUnit))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ContractServiceBundleUnit))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Opportunity))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InventoryLocation))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InventoryItem))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InventoryItemSerialNumber))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InventoryTransfer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PurchaseOrderReceive))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PurchaseOrder))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PurchaseOrderItem))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(QuoteItem))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Country))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SalesOrder))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(QuoteTemplate))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Quote))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Skill))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ShippingType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ServiceBundle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Service))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ResourceSkill))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AccountLocation))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TaxRegion))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TaxCategory))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Tax))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ClassificationIcon))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(QuoteLocation))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AttachmentInfo))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public abstract partial class Entity {
        
        private Field[] fieldsField;
        
        private long idField;
        
        private UserDefinedField[] userDefinedFieldsField;
        
        /// <remarks/>
        public Field[] Fields {
            get {
                return this.fieldsField;
            }
            set {
                this.fieldsField = value;
            }
        }
        
        /// <remarks/>
        public long id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public UserDefinedField[] UserDefinedFields {
            get {
                return this.userDefinedFieldsField;
            }
            set {
                this.userDefinedFieldsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class EntityDuplicateStatus {
        
        private bool foundField;
        
        private string matchInfoField;
        
        private bool ignoredField;
        
        /// <remarks/>
        public bool Found {
            get {
                return this.foundField;
            }
            set {
                this.foundField = value;
            }
        }
        
        /// <remarks/>
        public string MatchInfo {
            get {
                return this.matchInfoField;
            }
            set {
                this.matchInfoField = value;
            }
        }
        
        /// <remarks/>
        public bool Ignored {
            get {
                return this.ignoredField;
            }
            set {
                this.ignoredField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class Department : Entity {
        
        private object nameField;
        
        private object primaryLocationIDField;
        
        private object numberField;
        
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
        public object PrimaryLocationID {
            get {
                return this.primaryLocationIDField;
            }
            set {
                this.primaryLocationIDField = value;
            }
        }
        
        /// <remarks/>
        public object Number {
            get {
                return this.numberField;
            }
            set {
                this.numberField = value;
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
    public partial class DeletedTicketLog : Entity {
        
        private object ticketIDField;
        
        private object ticketNumberField;
        
        private object ticketTitleField;
        
        private object deletedByResourceIDField;
        
        private object deletedDateTimeField;
        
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
        public object TicketNumber {
            get {
                return this.ticketNumberField;
            }
            set {
                this.ticketNumberField = value;
            }
        }
        
        /// <remarks/>
        public object TicketTitle {
            get {
                return this.ticketTitleField;
            }
            set {
                this.ticketTitleField = value;
            }
        }
        
        /// <remarks/>
        public object DeletedByResourceID {
            get {
                return this.deletedByResourceIDField;
            }
            set {
                this.deletedByResourceIDField = value;
            }
        }
        
        /// <remarks/>
        public object DeletedDateTime {
            get {
                return this.deletedDateTimeField;
            }
            set {
                this.deletedDateTimeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class DeletedTicketActivityLog : Entity {
        
        private object typeIDField;
        
        private object ticketIDField;
        
        private object ticketNumberField;
        
        private object noteOrAttachmentTitleField;
        
        private object createdByResourceIDField;
        
        private object activityDateTimeField;
        
        private object startDateTimeField;
        
        private object endDateTimeField;
        
        private object hoursWorkedField;
        
        private object deletedByResourceIDField;
        
        private object deletedDateTimeField;
        
        /// <remarks/>
        public object TypeID {
            get {
                return this.typeIDField;
            }
            set {
                this.typeIDField = value;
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
        
        /// <remarks/>
        public object TicketNumber {
            get {
                return this.ticketNumberField;
            }
            set {
                this.ticketNumberField = value;
            }
        }
        
        /// <remarks/>
        public object NoteOrAttachmentTitle {
            get {
                return this.noteOrAttachmentTitleField;
            }
            set {
                this.noteOrAttachmentTitleField = value;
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
        public object ActivityDateTime {
            get {
                return this.activityDateTimeField;
            }
            set {
                this.activityDateTimeField = value;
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
        public object EndDateTime {
            get {
                return this.endDateTimeField;
            }
            set {
                this.endDateTimeField = value;
            }
        }
        
        /// <remarks/>
        public object HoursWorked {
            get {
                return this.hoursWorkedField;
            }
            set {
                this.hoursWorkedField = value;
            }
        }
        
        /// <remarks/>
        public object DeletedByResourceID {
            get {
                return this.deletedByResourceIDField;
            }
            set {
                this.deletedByResourceIDField = value;
            }
        }
        
        /// <remarks/>
        public object DeletedDateTime {
            get {
                return this.deletedDateTimeField;
            }
            set {
                this.deletedDateTimeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class DeletedTaskActivityLog : Entity {
        
        private object typeIDField;
        
        private object taskIDField;
        
        private object taskNumberField;
        
        private object noteOrAttachmentTitleField;
        
        private object createdByResourceIDField;
        
        private object activityDateTimeField;
        
        private object startDateTimeField;
        
        private object endDateTimeField;
        
        private object hoursWorkedField;
        
        private object deletedByResourceIDField;
        
        private object deletedDateTimeField;
        
        /// <remarks/>
        public object TypeID {
            get {
                return this.typeIDField;
            }
            set {
                this.typeIDField = value;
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
        public object TaskNumber {
            get {
                return this.taskNumberField;
            }
            set {
                this.taskNumberField = value;
            }
        }
        
        /// <remarks/>
        public object NoteOrAttachmentTitle {
            get {
                return this.noteOrAttachmentTitleField;
            }
            set {
                this.noteOrAttachmentTitleField = value;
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
        public object ActivityDateTime {
            get {
                return this.activityDateTimeField;
            }
            set {
                this.activityDateTimeField = value;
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
        public object EndDateTime {
            get {
                return this.endDateTimeField;
            }
            set {
                this.endDateTimeField = value;
            }
        }
        
        /// <remarks/>
        public object HoursWorked {
            get {
                return this.hoursWorkedField;
            }
            set {
                this.hoursWorkedField = value;
            }
        }
        
        /// <remarks/>
        public object DeletedByResourceID {
            get {
                return this.deletedByResourceIDField;
            }
            set {
                this.deletedByResourceIDField = value;
            }
        }
        
        /// <remarks/>
        public object DeletedDateTime {
            get {
                return this.deletedDateTimeField;
            }
            set {
                this.deletedDateTimeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class Currency : Entity {
        
        private object nameField;
        
        private object descriptionField;
        
        private object displaySymbolField;
        
        private object exchangeRateField;
        
        private object lastModifiedDateTimeField;
        
        private object updateResourceIdField;
        
        private object isInternalCurrencyField;
        
        private object activeField;
        
        private object currencyPositiveFormatField;
        
        private object currencyNegativeFormatField;
        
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
        public object DisplaySymbol {
            get {
                return this.displaySymbolField;
            }
            set {
                this.displaySymbolField = value;
            }
        }
        
        /// <remarks/>
        public object ExchangeRate {
            get {
                return this.exchangeRateField;
            }
            set {
                this.exchangeRateField = value;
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
        public object UpdateResourceId {
            get {
                return this.updateResourceIdField;
            }
            set {
                this.updateResourceIdField = value;
            }
        }
        
        /// <remarks/>
        public object IsInternalCurrency {
            get {
                return this.isInternalCurrencyField;
            }
            set {
                this.isInternalCurrencyField = value;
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
        
        /// <remarks/>
        public object CurrencyPositiveFormat {
            get {
                return this.currencyPositiveFormatField;
            }
            set {
                this.currencyPositiveFormatField = value;
            }
        }
        
        /// <remarks/>
        public object CurrencyNegativeFormat {
            get {
                return this.currencyNegativeFormatField;
            }
            set {
                this.currencyNegativeFormatField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class Country : Entity {
        
        private object addressFormatIDField;
        
        private object activeField;
        
        private object countryCodeField;
        
        private object displayNameField;
        
        private object invoiceTemplateIDField;
        
        private object isDefaultCountryField;
        
        private object nameField;
        
        private object quoteTemplateIDField;
        
        private object purchaseOrderTemplateIDField;
        
        /// <remarks/>
        public object AddressFormatID {
            get {
                return this.addressFormatIDField;
            }
            set {
                this.addressFormatIDField = value;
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
        
        /// <remarks/>
        public object CountryCode {
            get {
                return this.countryCodeField;
            }
            set {
                this.countryCodeField = value;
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
        public object InvoiceTemplateID {
            get {
                return this.invoiceTemplateIDField;
            }
            set {
                this.invoiceTemplateIDField = value;
            }
        }
        
        /// <remarks/>
        public object IsDefaultCountry {
            get {
                return this.isDefaultCountryField;
            }
            set {
                this.isDefaultCountryField = value;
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
        
        /// <remarks/>
        public object QuoteTemplateID {
            get {
                return this.quoteTemplateIDField;
            }
            set {
                this.quoteTemplateIDField = value;
            }
        }
        
        /// <remarks/>
        public object PurchaseOrderTemplateID {
            get {
                return this.purchaseOrderTemplateIDField;
            }
            set {
                this.purchaseOrderTemplateIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class ContractServiceUnit : Entity {
        
        private object contractIDField;
        
        private object serviceIDField;
        
        private object startDateField;
        
        private object endDateField;
        
        private object unitsField;
        
        private object priceField;
        
        private object costField;
        
        private object vendorAccountIDField;
        
        private object approveAndPostDateField;
        
        private object contractServiceIDField;
        
        private object internalCurrencyPriceField;
        
        private object businessDivisionSubdivisionIDField;
        
        /// <remarks/>
        public object ContractID {
            get {
                return this.contractIDField;
            }
            set {
                this.contractIDField = value;
            }
        }
        
        /// <remarks/>
        public object ServiceID {
            get {
                return this.serviceIDField;
            }
            set {
                this.serviceIDField = value;
            }
        }
        
        /// <remarks/>
        public object StartDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
            }
        }
        
        /// <remarks/>
        public object EndDate {
            get {
                return this.endDateField;
            }
            set {
                this.endDateField = value;
            }
        }
        
        /// <remarks/>
        public object Units {
            get {
                return this.unitsField;
            }
            set {
                this.unitsField = value;
            }
        }
        
        /// <remarks/>
        public object Price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
            }
        }
        
        /// <remarks/>
        public object Cost {
            get {
                return this.costField;
            }
            set {
                this.costField = value;
            }
        }
        
        /// <remarks/>
        public object VendorAccountID {
            get {
                return this.vendorAccountIDField;
            }
            set {
                this.vendorAccountIDField = value;
            }
        }
        
        /// <remarks/>
        public object ApproveAndPostDate {
            get {
                return this.approveAndPostDateField;
            }
            set {
                this.approveAndPostDateField = value;
            }
        }
        
        /// <remarks/>
        public object ContractServiceID {
            get {
                return this.contractServiceIDField;
            }
            set {
                this.contractServiceIDField = value;
            }
        }
        
        /// <remarks/>
        public object InternalCurrencyPrice {
            get {
                return this.internalCurrencyPriceField;
            }
            set {
                this.internalCurrencyPriceField = value;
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class ContractTicketPurchase : Entity {
        
        private object contractIDField;
        
        private object datePurchasedField;
        
        private object endDateField;
        
        private object invoiceNumberField;
        
        private object isPaidField;
        
        private object paymentNumberField;
        
        private object startDateField;
        
        private object statusField;
        
        private object paymentTypeField;
        
        private object perTicketRateField;
        
        private object ticketsPurchasedField;
        
        private object ticketsUsedField;
        
        /// <remarks/>
        public object ContractID {
            get {
                return this.contractIDField;
            }
            set {
                this.contractIDField = value;
            }
        }
        
        /// <remarks/>
        public object DatePurchased {
            get {
                return this.datePurchasedField;
            }
            set {
                this.datePurchasedField = value;
            }
        }
        
        /// <remarks/>
        public object EndDate {
            get {
                return this.endDateField;
            }
            set {
                this.endDateField = value;
            }
        }
        
        /// <remarks/>
        public object InvoiceNumber {
            get {
                return this.invoiceNumberField;
            }
            set {
                this.invoiceNumberField = value;
            }
        }
        
        /// <remarks/>
        public object IsPaid {
            get {
                return this.isPaidField;
            }
            set {
                this.isPaidField = value;
            }
        }
        
        /// <remarks/>
        public object PaymentNumber {
            get {
                return this.paymentNumberField;
            }
            set {
                this.paymentNumberField = value;
            }
        }
        
        /// <remarks/>
        public object StartDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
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
        public object PaymentType {
            get {
                return this.paymentTypeField;
            }
            set {
                this.paymentTypeField = value;
            }
        }
        
        /// <remarks/>
        public object PerTicketRate {
            get {
                return this.perTicketRateField;
            }
            set {
                this.perTicketRateField = value;
            }
        }
        
        /// <remarks/>
        public object TicketsPurchased {
            get {
                return this.ticketsPurchasedField;
            }
            set {
                this.ticketsPurchasedField = value;
            }
        }
        
        /// <remarks/>
        public object TicketsUsed {
            get {
                return this.ticketsUsedField;
            }
            set {
                this.ticketsUsedField = value;
            }
        }
    }
}

namespace RalleZa.Autotask.AutotaskWS {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public class Opportunity : Entity {
        
        private object accountIDField;
        
        private object advancedField1Field;
        
        private object advancedField2Field;
        
        private object advancedField3Field;
        
        private object advancedField4Field;
        
        private object advancedField5Field;
        
        private object amountField;
        
        private object assessmentScoreField;
        
        private object barriersField;
        
        private object closedDateField;
        
        private object contactIDField;
        
        private object costField;
        
        private object createDateField;
        
        private object dateStampField;
        
        private object helpNeededField;
        
        private object lastActivityField;
        
        private object leadReferralField;
        
        private object lossReasonField;
        
        private object lossReasonDetailField;
        
        private object marketField;
        
        private object nextStepField;
        
        private object ownerResourceIDField;
        
        private object primaryCompetitorField;
        
        private object probabilityField;
        
        private object productIDField;
        
        private object projectedCloseDateField;
        
        private object projectedLiveDateField;
        
        private object promotionNameField;
        
        private object ratingField;
        
        private object relationshipAssessmentScoreField;
        
        private object revenueSpreadField;
        
        private object revenueSpreadUnitField;
        
        private object salesOrderIDField;
        
        private object salesProcessPercentCompleteField;
        
        private object stageField;
        
        private object statusField;
        
        private object technicalAssessmentScoreField;
        
        private object throughDateField;
        
        private object titleField;
        
        private object totalAmountMonthsField;
        
        private object useQuoteTotalsField;
        
        private object winReasonField;
        
        private object winReasonDetailField;
        
        private object onetimeCostField;
        
        private object onetimeRevenueField;
        
        private object monthlyCostField;
        
        private object monthlyRevenueField;
        
        private object quarterlyCostField;
        
        private object quarterlyRevenueField;
        
        private object yearlyCostField;
        
        private object yearlyRevenueField;
        
        private object semiannualCostField;
        
        private object semiannualRevenueField;
        
        private object businessDivisionSubdivisionIDField;
        
        private object opportunityCategoryIDField;
        
        private object lostDateField;
        
        private object promisedFulfillmentDateField;
        
        private object descriptionField;
        
        private object impersonatorCreatorResourceIDField;
        
        private object creatorResourceIDField;
        
        public object AccountID {
            get {
                return this.accountIDField;
            }
            set {
                this.accountIDField = value;
            }
        }
        
        public object AdvancedField1 {
            get {
                return this.advancedField1Field;
            }
            set {
                this.advancedField1Field = value;
            }
        }
        
        public object AdvancedField2 {
            get {
                return this.advancedField2Field;
            }
            set {
                this.advancedField2Field = value;
            }
        }
        
        public object AdvancedField3 {
            get {
                return this.advancedField3Field;
            }
            set {
                this.advancedField3Field = value;
            }
        }
        
        public object AdvancedField4 {
            get {
                return this.advancedField4Field;
            }
            set {
                this.advancedField4Field = value;
            }
        }
        
        public object AdvancedField5 {
            get {
                return this.advancedField5Field;
            }
            set {
                this.advancedField5Field = value;
            }
        }
        
        public object Amount {
            get {
                return this.amountField;
            }
            set {
                this.amountField = value;
            }
        }
        
        public object AssessmentScore {
            get {
                return this.assessmentScoreField;
            }
            set {
                this.assessmentScoreField = value;
            }
        }
        
        public object Barriers {
            get {
                return this.barriersField;
            }
            set {
                this.barriersField = value;
            }
        }
        
        public object ClosedDate {
            get {
                return this.closedDateField;
            }
            set {
                this.closedDateField = value;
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
        
        public object Cost {
            get {
                return this.costField;
            }
            set {
                this.costField = value;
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
        
        public object DateStamp {
            get {
                return this.dateStampField;
            }
            set {
                this.dateStampField = value;
            }
        }
        
        public object HelpNeeded {
            get {
                return this.helpNeededField;
            }
            set {
                this.helpNeededField = value;
            }
        }
        
        public object LastActivity {
            get {
                return this.lastActivityField;
            }
            set {
                this.lastActivityField = value;
            }
        }
        
        public object LeadReferral {
            get {
                return this.leadReferralField;
            }
            set {
                this.leadReferralField = value;
            }
        }
        
        public object LossReason {
            get {
                return this.lossReasonField;
            }
            set {
                this.lossReasonField = value;
            }
        }
        
        public object LossReasonDetail {
            get {
                return this.lossReasonDetailField;
            }
            set {
                this.lossReasonDetailField = value;
            }
        }
        
        public object Market {
            get {
                return this.marketField;
            }
            set {
                this.marketField = value;
            }
        }
        
        public object NextStep {
            get {
                return this.nextStepField;
            }
            set {
                this.nextStepField = value;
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
        
        public object PrimaryCompetitor {
            get {
                return this.primaryCompetitorField;
            }
            set {
                this.primaryCompetitorField = value;
            }
        }
        
        public object Probability {
            get {
                return this.probabilityField;
            }
            set {
                this.probabilityField = value;
            }
        }
        
        public object ProductID {
            get {
                return this.productIDField;
            }
            set {
                this.productIDField = value;
            }
        }
        
        public object ProjectedCloseDate {
            get {
                return this.projectedCloseDateField;
            }
            set {
                this.projectedCloseDateField = value;
            }
        }
        
        public object ProjectedLiveDate {
            get {
                return this.projectedLiveDateField;
            }
            set {
                this.projectedLiveDateField = value;
            }
        }
        
        public object PromotionName {
            get {
                return this.promotionNameField;
            }
            set {
                this.promotionNameField = value;
            }
        }
        
        public object Rating {
            get {
                return this.ratingField;
            }
            set {
                this.ratingField = value;
            }
        }
        
        public object RelationshipAssessmentScore {
            get {
                return this.relationshipAssessmentScoreField;
            }
            set {
                this.relationshipAssessmentScoreField = value;
            }
        }
        
        public object RevenueSpread {
            get {
                return this.revenueSpreadField;
            }
            set {
                this.revenueSpreadField = value;
            }
        }
        
        public object RevenueSpreadUnit {
            get {
                return this.revenueSpreadUnitField;
            }
            set {
                this.revenueSpreadUnitField = value;
            }
        }
        
        public object SalesOrderID {
            get {
                return this.salesOrderIDField;
            }
            set {
                this.salesOrderIDField = value;
            }
        }
        
        public object SalesProcessPercentComplete {
            get {
                return this.salesProcessPercentCompleteField;
            }
            set {
                this.salesProcessPercentCompleteField = value;
            }
        }
        
        public object Stage {
            get {
                return this.stageField;
            }
            set {
                this.stageField = value;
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
        
        public object TechnicalAssessmentScore {
            get {
                return this.technicalAssessmentScoreField;
            }
            set {
                this.technicalAssessmentScoreField = value;
            }
        }
        
        public object ThroughDate {
            get {
                return this.throughDateField;
            }
            set {
                this.throughDateField = value;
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
        
        public object TotalAmountMonths {
            get {
                return this.totalAmountMonthsField;
            }
            set {
                this.totalAmountMonthsField = value;
            }
        }
        
        public object UseQuoteTotals {
            get {
                return this.useQuoteTotalsField;
            }
            set {
                this.useQuoteTotalsField = value;
            }
        }
        
        public object WinReason {
            get {
                return this.winReasonField;
            }
            set {
                this.winReasonField = value;
            }
        }
        
        public object WinReasonDetail {
            get {
                return this.winReasonDetailField;
            }
            set {
                this.winReasonDetailField = value;
            }
        }
        
        public object OnetimeCost {
            get {
                return this.onetimeCostField;
            }
            set {
                this.onetimeCostField = value;
            }
        }
        
        public object OnetimeRevenue {
            get {
                return this.onetimeRevenueField;
            }
            set {
                this.onetimeRevenueField = value;
            }
        }
        
        public object MonthlyCost {
            get {
                return this.monthlyCostField;
            }
            set {
                this.monthlyCostField = value;
            }
        }
        
        public object MonthlyRevenue {
            get {
                return this.monthlyRevenueField;
            }
            set {
                this.monthlyRevenueField = value;
            }
        }
        
        public object QuarterlyCost {
            get {
                return this.quarterlyCostField;
            }
            set {
                this.quarterlyCostField = value;
            }
        }
        
        public object QuarterlyRevenue {
            get {
                return this.quarterlyRevenueField;
            }
            set {
                this.quarterlyRevenueField = value;
            }
        }
        
        public object YearlyCost {
            get {
                return this.yearlyCostField;
            }
            set {
                this.yearlyCostField = value;
            }
        }
        
        public object YearlyRevenue {
            get {
                return this.yearlyRevenueField;
            }
            set {
                this.yearlyRevenueField = value;
            }
        }
        
        public object SemiannualCost {
            get {
                return this.semiannualCostField;
            }
            set {
                this.semiannualCostField = value;
            }
        }
        
        public object SemiannualRevenue {
            get {
                return this.semiannualRevenueField;
            }
            set {
                this.semiannualRevenueField = value;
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
        
        public object OpportunityCategoryID {
            get {
                return this.opportunityCategoryIDField;
            }
            set {
                this.opportunityCategoryIDField = value;
            }
        }
        
        public object LostDate {
            get {
                return this.lostDateField;
            }
            set {
                this.lostDateField = value;
            }
        }
        
        public object PromisedFulfillmentDate {
            get {
                return this.promisedFulfillmentDateField;
            }
            set {
                this.promisedFulfillmentDateField = value;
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
        
        public object ImpersonatorCreatorResourceID {
            get {
                return this.impersonatorCreatorResourceIDField;
            }
            set {
                this.impersonatorCreatorResourceIDField = value;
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
    }
}

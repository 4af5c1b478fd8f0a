namespace RalleZa.Autotask.AutotaskWS
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public partial class BusinessLocation : Entity {
        
        private object nameField;
        
        private object address1Field;
        
        private object address2Field;
        
        private object cityField;
        
        private object stateField;
        
        private object postalCodeField;
        
        private object additionalAddressInfoField;
        
        private object countryIDField;
        
        private object holidaySetIDField;
        
        private object noHoursOnHolidaysField;
        
        private object defaultField;
        
        private object firstDayOfWeekField;
        
        private object dateFormatField;
        
        private object timeFormatField;
        
        private object numberFormatField;
        
        private object timeZoneIDField;
        
        private object sundayBusinessHoursStartTimeField;
        
        private object sundayBusinessHoursEndTimeField;
        
        private object sundayExtendedHoursStartTimeField;
        
        private object sundayExtendedHoursEndTimeField;
        
        private object mondayBusinessHoursStartTimeField;
        
        private object mondayBusinessHoursEndTimeField;
        
        private object mondayExtendedHoursStartTimeField;
        
        private object mondayExtendedHoursEndTimeField;
        
        private object tuesdayBusinessHoursStartTimeField;
        
        private object tuesdayBusinessHoursEndTimeField;
        
        private object tuesdayExtendedHoursStartTimeField;
        
        private object tuesdayExtendedHoursEndTimeField;
        
        private object wednesdayBusinessHoursStartTimeField;
        
        private object wednesdayBusinessHoursEndTimeField;
        
        private object wednesdayExtendedHoursStartTimeField;
        
        private object wednesdayExtendedHoursEndTimeField;
        
        private object thursdayBusinessHoursStartTimeField;
        
        private object thursdayBusinessHoursEndTimeField;
        
        private object thursdayExtendedHoursStartTimeField;
        
        private object thursdayExtendedHoursEndTimeField;
        
        private object fridayBusinessHoursStartTimeField;
        
        private object fridayBusinessHoursEndTimeField;
        
        private object fridayExtendedHoursStartTimeField;
        
        private object fridayExtendedHoursEndTimeField;
        
        private object saturdayBusinessHoursStartTimeField;
        
        private object saturdayBusinessHoursEndTimeField;
        
        private object saturdayExtendedHoursStartTimeField;
        
        private object saturdayExtendedHoursEndTimeField;
        
        private object holidayHoursTypeField;
        
        private object holidayHoursStartTimeField;
        
        private object holidayHoursEndTimeField;
        
        private object holidayExtendedHoursStartTimeField;
        
        private object holidayExtendedHoursEndTimeField;
        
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
        public object Address1 {
            get {
                return this.address1Field;
            }
            set {
                this.address1Field = value;
            }
        }
        
        /// <remarks/>
        public object Address2 {
            get {
                return this.address2Field;
            }
            set {
                this.address2Field = value;
            }
        }
        
        /// <remarks/>
        public object City {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
            }
        }
        
        /// <remarks/>
        public object State {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
        
        /// <remarks/>
        public object PostalCode {
            get {
                return this.postalCodeField;
            }
            set {
                this.postalCodeField = value;
            }
        }
        
        /// <remarks/>
        public object AdditionalAddressInfo {
            get {
                return this.additionalAddressInfoField;
            }
            set {
                this.additionalAddressInfoField = value;
            }
        }
        
        /// <remarks/>
        public object CountryID {
            get {
                return this.countryIDField;
            }
            set {
                this.countryIDField = value;
            }
        }
        
        /// <remarks/>
        public object HolidaySetID {
            get {
                return this.holidaySetIDField;
            }
            set {
                this.holidaySetIDField = value;
            }
        }
        
        /// <remarks/>
        public object NoHoursOnHolidays {
            get {
                return this.noHoursOnHolidaysField;
            }
            set {
                this.noHoursOnHolidaysField = value;
            }
        }
        
        /// <remarks/>
        public object Default {
            get {
                return this.defaultField;
            }
            set {
                this.defaultField = value;
            }
        }
        
        /// <remarks/>
        public object FirstDayOfWeek {
            get {
                return this.firstDayOfWeekField;
            }
            set {
                this.firstDayOfWeekField = value;
            }
        }
        
        /// <remarks/>
        public object DateFormat {
            get {
                return this.dateFormatField;
            }
            set {
                this.dateFormatField = value;
            }
        }
        
        /// <remarks/>
        public object TimeFormat {
            get {
                return this.timeFormatField;
            }
            set {
                this.timeFormatField = value;
            }
        }
        
        /// <remarks/>
        public object NumberFormat {
            get {
                return this.numberFormatField;
            }
            set {
                this.numberFormatField = value;
            }
        }
        
        /// <remarks/>
        public object TimeZoneID {
            get {
                return this.timeZoneIDField;
            }
            set {
                this.timeZoneIDField = value;
            }
        }
        
        /// <remarks/>
        public object SundayBusinessHoursStartTime {
            get {
                return this.sundayBusinessHoursStartTimeField;
            }
            set {
                this.sundayBusinessHoursStartTimeField = value;
            }
        }
        
        /// <remarks/>
        public object SundayBusinessHoursEndTime {
            get {
                return this.sundayBusinessHoursEndTimeField;
            }
            set {
                this.sundayBusinessHoursEndTimeField = value;
            }
        }
        
        /// <remarks/>
        public object SundayExtendedHoursStartTime {
            get {
                return this.sundayExtendedHoursStartTimeField;
            }
            set {
                this.sundayExtendedHoursStartTimeField = value;
            }
        }
        
        /// <remarks/>
        public object SundayExtendedHoursEndTime {
            get {
                return this.sundayExtendedHoursEndTimeField;
            }
            set {
                this.sundayExtendedHoursEndTimeField = value;
            }
        }
        
        /// <remarks/>
        public object MondayBusinessHoursStartTime {
            get {
                return this.mondayBusinessHoursStartTimeField;
            }
            set {
                this.mondayBusinessHoursStartTimeField = value;
            }
        }
        
        /// <remarks/>
        public object MondayBusinessHoursEndTime {
            get {
                return this.mondayBusinessHoursEndTimeField;
            }
            set {
                this.mondayBusinessHoursEndTimeField = value;
            }
        }
        
        /// <remarks/>
        public object MondayExtendedHoursStartTime {
            get {
                return this.mondayExtendedHoursStartTimeField;
            }
            set {
                this.mondayExtendedHoursStartTimeField = value;
            }
        }
        
        /// <remarks/>
        public object MondayExtendedHoursEndTime {
            get {
                return this.mondayExtendedHoursEndTimeField;
            }
            set {
                this.mondayExtendedHoursEndTimeField = value;
            }
        }
        
        /// <remarks/>
        public object TuesdayBusinessHoursStartTime {
            get {
                return this.tuesdayBusinessHoursStartTimeField;
            }
            set {
                this.tuesdayBusinessHoursStartTimeField = value;
            }
        }
        
        /// <remarks/>
        public object TuesdayBusinessHoursEndTime {
            get {
                return this.tuesdayBusinessHoursEndTimeField;
            }
            set {
                this.tuesdayBusinessHoursEndTimeField = value;
            }
        }
        
        /// <remarks/>
        public object TuesdayExtendedHoursStartTime {
            get {
                return this.tuesdayExtendedHoursStartTimeField;
            }
            set {
                this.tuesdayExtendedHoursStartTimeField = value;
            }
        }
        
        /// <remarks/>
        public object TuesdayExtendedHoursEndTime {
            get {
                return this.tuesdayExtendedHoursEndTimeField;
            }
            set {
                this.tuesdayExtendedHoursEndTimeField = value;
            }
        }
        
        /// <remarks/>
        public object WednesdayBusinessHoursStartTime {
            get {
                return this.wednesdayBusinessHoursStartTimeField;
            }
            set {
                this.wednesdayBusinessHoursStartTimeField = value;
            }
        }
        
        /// <remarks/>
        public object WednesdayBusinessHoursEndTime {
            get {
                return this.wednesdayBusinessHoursEndTimeField;
            }
            set {
                this.wednesdayBusinessHoursEndTimeField = value;
            }
        }
        
        /// <remarks/>
        public object WednesdayExtendedHoursStartTime {
            get {
                return this.wednesdayExtendedHoursStartTimeField;
            }
            set {
                this.wednesdayExtendedHoursStartTimeField = value;
            }
        }
        
        /// <remarks/>
        public object WednesdayExtendedHoursEndTime {
            get {
                return this.wednesdayExtendedHoursEndTimeField;
            }
            set {
                this.wednesdayExtendedHoursEndTimeField = value;
            }
        }
        
        /// <remarks/>
        public object ThursdayBusinessHoursStartTime {
            get {
                return this.thursdayBusinessHoursStartTimeField;
            }
            set {
                this.thursdayBusinessHoursStartTimeField = value;
            }
        }
        
        /// <remarks/>
        public object ThursdayBusinessHoursEndTime {
            get {
                return this.thursdayBusinessHoursEndTimeField;
            }
            set {
                this.thursdayBusinessHoursEndTimeField = value;
            }
        }
        
        /// <remarks/>
        public object ThursdayExtendedHoursStartTime {
            get {
                return this.thursdayExtendedHoursStartTimeField;
            }
            set {
                this.thursdayExtendedHoursStartTimeField = value;
            }
        }
        
        /// <remarks/>
        public object ThursdayExtendedHoursEndTime {
            get {
                return this.thursdayExtendedHoursEndTimeField;
            }
            set {
                this.thursdayExtendedHoursEndTimeField = value;
            }
        }
        
        /// <remarks/>
        public object FridayBusinessHoursStartTime {
            get {
                return this.fridayBusinessHoursStartTimeField;
            }
            set {
                this.fridayBusinessHoursStartTimeField = value;
            }
        }
        
        /// <remarks/>
        public object FridayBusinessHoursEndTime {
            get {
                return this.fridayBusinessHoursEndTimeField;
            }
            set {
                this.fridayBusinessHoursEndTimeField = value;
            }
        }
        
        /// <remarks/>
        public object FridayExtendedHoursStartTime {
            get {
                return this.fridayExtendedHoursStartTimeField;
            }
            set {
                this.fridayExtendedHoursStartTimeField = value;
            }
        }
        
        /// <remarks/>
        public object FridayExtendedHoursEndTime {
            get {
                return this.fridayExtendedHoursEndTimeField;
            }
            set {
                this.fridayExtendedHoursEndTimeField = value;
            }
        }
        
        /// <remarks/>
        public object SaturdayBusinessHoursStartTime {
            get {
                return this.saturdayBusinessHoursStartTimeField;
            }
            set {
                this.saturdayBusinessHoursStartTimeField = value;
            }
        }
        
        /// <remarks/>
        public object SaturdayBusinessHoursEndTime {
            get {
                return this.saturdayBusinessHoursEndTimeField;
            }
            set {
                this.saturdayBusinessHoursEndTimeField = value;
            }
        }
        
        /// <remarks/>
        public object SaturdayExtendedHoursStartTime {
            get {
                return this.saturdayExtendedHoursStartTimeField;
            }
            set {
                this.saturdayExtendedHoursStartTimeField = value;
            }
        }
        
        /// <remarks/>
        public object SaturdayExtendedHoursEndTime {
            get {
                return this.saturdayExtendedHoursEndTimeField;
            }
            set {
                this.saturdayExtendedHoursEndTimeField = value;
            }
        }
        
        /// <remarks/>
        public object HolidayHoursType {
            get {
                return this.holidayHoursTypeField;
            }
            set {
                this.holidayHoursTypeField = value;
            }
        }
        
        /// <remarks/>
        public object HolidayHoursStartTime {
            get {
                return this.holidayHoursStartTimeField;
            }
            set {
                this.holidayHoursStartTimeField = value;
            }
        }
        
        /// <remarks/>
        public object HolidayHoursEndTime {
            get {
                return this.holidayHoursEndTimeField;
            }
            set {
                this.holidayHoursEndTimeField = value;
            }
        }
        
        /// <remarks/>
        public object HolidayExtendedHoursStartTime {
            get {
                return this.holidayExtendedHoursStartTimeField;
            }
            set {
                this.holidayExtendedHoursStartTimeField = value;
            }
        }
        
        /// <remarks/>
        public object HolidayExtendedHoursEndTime {
            get {
                return this.holidayExtendedHoursEndTimeField;
            }
            set {
                this.holidayExtendedHoursEndTimeField = value;
            }
        }
    }
}

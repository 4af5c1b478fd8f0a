namespace RalleZa.Autotask.AutotaskWS {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://autotask.net/ATWS/v1_6/")]
    public class InventoryItemSerialNumber : Entity {
        
        private object inventoryItemIDField;
        
        private object serialNumberField;
        
        public object InventoryItemID {
            get {
                return this.inventoryItemIDField;
            }
            set {
                this.inventoryItemIDField = value;
            }
        }
        
        public object SerialNumber {
            get {
                return this.serialNumberField;
            }
            set {
                this.serialNumberField = value;
            }
        }
    }
}

namespace RalleZa.Autotask.AutotaskWS {

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class GetFieldInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetFieldInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <remarks/>
        public Field[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Field[])(this.results[0]));
            }
        }
    }
}

#pragma warning disable 1591

namespace RalleZa.Service.ServerService {
    
    public partial class ServerClient : System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>, RalleZa.Service.ServerService.IServer {
        
        /// <summary>
        /// Blocks until the channel call returns, so errors from the channel surface here as
        /// exceptions.
        /// </summary>
        public void ReportFileActionEvent(string username, string password, string computerIdentifier, string applicationIdentifier, string deviceIdentifier, RalleZa.Types.FileActions.FileActionEvent fileActionEvent) {
            base.Channel.ReportFileActionEvent(username, password, computerIdentifier, applicationIdentifier, deviceIdentifier, fileActionEvent);
        }
        
        /// <summary>
        /// Advanced browsability keeps the Begin/End pair out of basic IntelliSense listings, which
        /// favours the event-based Async methods.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginReportFileActionEvent(string username, string password, string computerIdentifier, string applicationIdentifier, string deviceIdentifier, RalleZa.Types.FileActions.FileActionEvent fileActionEvent, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginReportFileActionEvent(username, password, computerIdentifier, applicationIdentifier, deviceIdentifier, fileActionEvent, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndReportFileActionEvent(System.IAsyncResult result) {
            base.Channel.EndReportFileActionEvent(result);
        }
        
        /// <summary>
        /// Indices must match the array built in ReportFileActionEventAsync (0 username, 1
        /// password, 2 computer, 3 application, 4 device, 5 event). A reordering would swap fields
        /// or throw InvalidCastException at index 5.
        /// </summary>
        private System.IAsyncResult OnBeginReportFileActionEvent(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            string applicationIdentifier = ((string)(inValues[3]));
            string deviceIdentifier = ((string)(inValues[4]));
            RalleZa.Types.FileActions.FileActionEvent fileActionEvent = ((RalleZa.Types.FileActions.FileActionEvent)(inValues[5]));
            return this.BeginReportFileActionEvent(username, password, computerIdentifier, applicationIdentifier, deviceIdentifier, fileActionEvent, callback, asyncState);
        }
        
        /// <summary>
        /// The operation has no outputs, so the result array is null. End is still called so the
        /// channel completes the call and reports its errors.
        /// </summary>
        private object[] OnEndReportFileActionEvent(System.IAsyncResult result) {
            this.EndReportFileActionEvent(result);
            return null;
        }
        
        /// <summary>
        /// The state is the InvokeAsyncCompletedEventArgs supplied by ClientBase. Only Error,
        /// Cancelled and UserState are copied because there is no result. With no handler attached,
        /// the completion and any error go unobserved.
        /// </summary>
        private void OnReportFileActionEventCompleted(object state) {
            if ((this.ReportFileActionEventCompleted != null)) {
                System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.ReportFileActionEventCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Uses a null userState, so handlers cannot tell overlapping calls apart through
        /// UserState.
        /// </summary>
        public void ReportFileActionEventAsync(string username, string password, string computerIdentifier, string applicationIdentifier, string deviceIdentifier, RalleZa.Types.FileActions.FileActionEvent fileActionEvent) {
            this.ReportFileActionEventAsync(username, password, computerIdentifier, applicationIdentifier, deviceIdentifier, fileActionEvent, null);
        }
        
        public void ReportFileActionEventAsync(string username, string password, string computerIdentifier, string applicationIdentifier, string deviceIdentifier, RalleZa.Types.FileActions.FileActionEvent fileActionEvent, object userState) {
            // The delegates are created once per client instance and reused for every later async
            // call.
            if ((this.onBeginReportFileActionEventDelegate == null)) {
                this.onBeginReportFileActionEventDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate(this.OnBeginReportFileActionEvent);
            }
            if ((this.onEndReportFileActionEventDelegate == null)) {
                this.onEndReportFileActionEventDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate(this.OnEndReportFileActionEvent);
            }
            if ((this.onReportFileActionEventCompletedDelegate == null)) {
                this.onReportFileActionEventCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnReportFileActionEventCompleted);
            }
            // userState travels through InvokeAsync and comes back as UserState in the completed
            // event.
            base.InvokeAsync(this.onBeginReportFileActionEventDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        applicationIdentifier,
                        deviceIdentifier,
                        fileActionEvent}, this.onEndReportFileActionEventDelegate, this.onReportFileActionEventCompletedDelegate, userState);
        }
    }
}

#pragma warning restore 1591

/*
 * Exposes four operations of the IServer contract (setting WSUS computer groups, fetching CVE info
 * for KB articles, fetching agent addons and reporting a registry read result) in up to three
 * calling styles: blocking calls, Begin/End pairs, and event-based Async methods. The blocking and
 * Begin/End methods only forward to the channel held by ClientBase. An Async method packs its
 * arguments into an object array and hands three delegates to ClientBase.InvokeAsync, which calls
 * the OnBegin method to unpack the array and start the Begin call, then the OnEnd method to finish
 * it and wrap any result, and finally the OnCompleted method to raise the matching Completed
 * event. Each operation's three delegates are created on first use and reused by later calls on
 * the same client instance.
 */
using System;

namespace RalleZa.Service.ServerService {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ServiceModel;
    
    
    public partial class ServerClient : System.ServiceModel.ClientBase<IServer>, IServer {
        
        /// <summary>
        /// Starts the call on the channel and returns at once. The returned IAsyncResult must later
        /// be passed to EndSetWSUSComputerGroups to finish the call. The Advanced attribute only
        /// hides the method from default IntelliSense listings.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetWSUSComputerGroups(string username, string password, string computerIdentifier, RalleZa.Types.WSUSComputerGroups groups, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetWSUSComputerGroups(username, password, computerIdentifier, groups, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for the call started by BeginSetWSUSComputerGroups to finish, and is where any
        /// error from that call surfaces. It returns nothing because the operation has no result.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public void EndSetWSUSComputerGroups(System.IAsyncResult result) {
            base.Channel.EndSetWSUSComputerGroups(result);
        }
        
        /// <summary>
        /// The indices must match the array built in SetWSUSComputerGroupsAsync: username 0,
        /// password 1, computerIdentifier 2, groups 3. Reordering only one side would swap the
        /// three strings without any error, or make the cast at index 3 fail.
        /// </summary>
        private System.IAsyncResult OnBeginSetWSUSComputerGroups(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.WSUSComputerGroups groups = ((RalleZa.Types.WSUSComputerGroups)(inValues[3]));
            return this.BeginSetWSUSComputerGroups(username, password, computerIdentifier, groups, callback, asyncState);
        }
        
        /// <summary>
        /// Returns null because the operation yields no value. InvokeAsync then carries no results,
        /// which is why the completion handler builds a plain AsyncCompletedEventArgs.
        /// </summary>
        private object[] OnEndSetWSUSComputerGroups(System.IAsyncResult result) {
            this.EndSetWSUSComputerGroups(result);
            return null;
        }
        
        /// <summary>
        /// Called back by InvokeAsync, through the synchronization context captured when the call
        /// started, with an InvokeAsyncCompletedEventArgs as state. With no subscriber the outcome,
        /// including any error, is not reported anywhere.
        /// </summary>
        private void OnSetWSUSComputerGroupsCompleted(object state) {
            if ((this.SetWSUSComputerGroupsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SetWSUSComputerGroupsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState. Several calls in flight made through this overload cannot be
        /// told apart in the Completed handler.
        /// </summary>
        public void SetWSUSComputerGroupsAsync(string username, string password, string computerIdentifier, RalleZa.Types.WSUSComputerGroups groups) {
            this.SetWSUSComputerGroupsAsync(username, password, computerIdentifier, groups, null);
        }
        
        /// <summary>
        /// The null checks create each delegate only once, so repeated calls reuse the same three
        /// objects. InvokeAsync returns without waiting, and the outcome arrives only through
        /// SetWSUSComputerGroupsCompleted.
        /// </summary>
        public void SetWSUSComputerGroupsAsync(string username, string password, string computerIdentifier, RalleZa.Types.WSUSComputerGroups groups, object userState) {
            if ((this.onBeginSetWSUSComputerGroupsDelegate == null)) {
                this.onBeginSetWSUSComputerGroupsDelegate = new BeginOperationDelegate(this.OnBeginSetWSUSComputerGroups);
            }
            if ((this.onEndSetWSUSComputerGroupsDelegate == null)) {
                this.onEndSetWSUSComputerGroupsDelegate = new EndOperationDelegate(this.OnEndSetWSUSComputerGroups);
            }
            if ((this.onSetWSUSComputerGroupsCompletedDelegate == null)) {
                this.onSetWSUSComputerGroupsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetWSUSComputerGroupsCompleted);
            }
            // The element order here fixes the indices that OnBeginSetWSUSComputerGroups reads
            // back.
            base.InvokeAsync(this.onBeginSetWSUSComputerGroupsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        groups}, this.onEndSetWSUSComputerGroupsDelegate, this.onSetWSUSComputerGroupsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocks the calling thread until the service replies, then returns the array the channel
        /// produced.
        /// </summary>
        public RalleZa.Types.Addons.OSPatch.KbArticleCVEInfo[] GetCVEInfoForKbArticles(string username, string password, string computerIdentifier, int[] kbArticles) {
            return base.Channel.GetCVEInfoForKbArticles(username, password, computerIdentifier, kbArticles);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetCVEInfoForKbArticles(string username, string password, string computerIdentifier, int[] kbArticles, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCVEInfoForKbArticles(username, password, computerIdentifier, kbArticles, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes a call started by BeginGetCVEInfoForKbArticles and returns its array. Errors
        /// from the call surface here, not in the Begin method.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public RalleZa.Types.Addons.OSPatch.KbArticleCVEInfo[] EndGetCVEInfoForKbArticles(System.IAsyncResult result) {
            return base.Channel.EndGetCVEInfoForKbArticles(result);
        }
        
        /// <summary>
        /// Reads the four values in the order GetCVEInfoForKbArticlesAsync stored them, with the KB
        /// article numbers at index 3 as an int array.
        /// </summary>
        private System.IAsyncResult OnBeginGetCVEInfoForKbArticles(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            int[] kbArticles = ((int[])(inValues[3]));
            return this.BeginGetCVEInfoForKbArticles(username, password, computerIdentifier, kbArticles, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the single result in a one-element array, so that e.Results[0] in the completion
        /// step holds the KbArticleCVEInfo array.
        /// </summary>
        private object[] OnEndGetCVEInfoForKbArticles(System.IAsyncResult result) {
            RalleZa.Types.Addons.OSPatch.KbArticleCVEInfo[] retVal = this.EndGetCVEInfoForKbArticles(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Unlike the void operations, this handler passes e.Results on to
        /// GetCVEInfoForKbArticlesCompletedEventArgs, so subscribers can reach the returned data as
        /// well as the error, cancel flag and user state.
        /// </summary>
        private void OnGetCVEInfoForKbArticlesCompleted(object state) {
            if ((this.GetCVEInfoForKbArticlesCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetCVEInfoForKbArticlesCompleted(this, new GetCVEInfoForKbArticlesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCVEInfoForKbArticlesAsync(string username, string password, string computerIdentifier, int[] kbArticles) {
            this.GetCVEInfoForKbArticlesAsync(username, password, computerIdentifier, kbArticles, null);
        }
        
        /// <summary>
        /// Follows the same lazy-delegate pattern as SetWSUSComputerGroupsAsync, using this
        /// operation's own three delegate fields.
        /// </summary>
        public void GetCVEInfoForKbArticlesAsync(string username, string password, string computerIdentifier, int[] kbArticles, object userState) {
            if ((this.onBeginGetCVEInfoForKbArticlesDelegate == null)) {
                this.onBeginGetCVEInfoForKbArticlesDelegate = new BeginOperationDelegate(this.OnBeginGetCVEInfoForKbArticles);
            }
            if ((this.onEndGetCVEInfoForKbArticlesDelegate == null)) {
                this.onEndGetCVEInfoForKbArticlesDelegate = new EndOperationDelegate(this.OnEndGetCVEInfoForKbArticles);
            }
            if ((this.onGetCVEInfoForKbArticlesCompletedDelegate == null)) {
                this.onGetCVEInfoForKbArticlesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCVEInfoForKbArticlesCompleted);
            }
            // The array holds four items, and its order must match the indices in
            // OnBeginGetCVEInfoForKbArticles.
            base.InvokeAsync(this.onBeginGetCVEInfoForKbArticlesDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        kbArticles}, this.onEndGetCVEInfoForKbArticlesDelegate, this.onGetCVEInfoForKbArticlesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Takes a systemIdentifier rather than a computerIdentifier and forwards it unchanged,
        /// blocking until the AgentAddons value returns.
        /// </summary>
        public RalleZa.Types.Addons.AgentAddons GetAddons(string username, string password, string systemIdentifier) {
            return base.Channel.GetAddons(username, password, systemIdentifier);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAddons(string username, string password, string systemIdentifier, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAddons(username, password, systemIdentifier, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public RalleZa.Types.Addons.AgentAddons EndGetAddons(System.IAsyncResult result) {
            return base.Channel.EndGetAddons(result);
        }
        
        /// <summary>
        /// Unpacks only three values, username 0, password 1 and systemIdentifier 2, matching the
        /// three-element array in GetAddonsAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetAddons(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string systemIdentifier = ((string)(inValues[2]));
            return this.BeginGetAddons(username, password, systemIdentifier, callback, asyncState);
        }
        
        /// <summary>
        /// Places the AgentAddons value at index 0 of a one-element array, which becomes e.Results
        /// for OnGetAddonsCompleted.
        /// </summary>
        private object[] OnEndGetAddons(System.IAsyncResult result) {
            RalleZa.Types.Addons.AgentAddons retVal = this.EndGetAddons(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Hands e.Results to GetAddonsCompletedEventArgs, so the AgentAddons value travels with
        /// the completion event.
        /// </summary>
        private void OnGetAddonsCompleted(object state) {
            if ((this.GetAddonsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetAddonsCompleted(this, new GetAddonsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAddonsAsync(string username, string password, string systemIdentifier) {
            this.GetAddonsAsync(username, password, systemIdentifier, null);
        }
        
        /// <summary>
        /// On the first call the three delegates are created; later calls reuse them and go
        /// straight to InvokeAsync.
        /// </summary>
        public void GetAddonsAsync(string username, string password, string systemIdentifier, object userState) {
            if ((this.onBeginGetAddonsDelegate == null)) {
                this.onBeginGetAddonsDelegate = new BeginOperationDelegate(this.OnBeginGetAddons);
            }
            if ((this.onEndGetAddonsDelegate == null)) {
                this.onEndGetAddonsDelegate = new EndOperationDelegate(this.OnEndGetAddons);
            }
            if ((this.onGetAddonsCompletedDelegate == null)) {
                this.onGetAddonsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAddonsCompleted);
            }
            base.InvokeAsync(this.onBeginGetAddonsDelegate, new object[] {
                        username,
                        password,
                        systemIdentifier}, this.onEndGetAddonsDelegate, this.onGetAddonsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Despite its name, the result parameter is the RegistryReadResult being sent to the
        /// service, not an IAsyncResult. The call blocks until the service acknowledges it and
        /// returns nothing.
        /// </summary>
        public void ReportRegistryReadResult(string username, string password, string computerIdentifier, string operationId, RalleZa.Types.SystemRegistry.RegistryReadResult result) {
            base.Channel.ReportRegistryReadResult(username, password, computerIdentifier, operationId, result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginReportRegistryReadResult(string username, string password, string computerIdentifier, string operationId, RalleZa.Types.SystemRegistry.RegistryReadResult result, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginReportRegistryReadResult(username, password, computerIdentifier, operationId, result, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public void EndReportRegistryReadResult(System.IAsyncResult result) {
            base.Channel.EndReportRegistryReadResult(result);
        }
        
        /// <summary>
        /// Unpacks five values. The operationId string at index 3 and the registry result at index
        /// 4 must stay in the order ReportRegistryReadResultAsync writes them.
        /// </summary>
        private System.IAsyncResult OnBeginReportRegistryReadResult(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            string operationId = ((string)(inValues[3]));
            RalleZa.Types.SystemRegistry.RegistryReadResult result = ((RalleZa.Types.SystemRegistry.RegistryReadResult)(inValues[4]));
            return this.BeginReportRegistryReadResult(username, password, computerIdentifier, operationId, result, callback, asyncState);
        }
        
        /// <summary>
        /// Returns null because the report has no reply value, which matches the plain
        /// AsyncCompletedEventArgs raised on completion.
        /// </summary>
        private object[] OnEndReportRegistryReadResult(System.IAsyncResult result) {
            this.EndReportRegistryReadResult(result);
            return null;
        }
        
        /// <summary>
        /// Raises ReportRegistryReadResultCompleted with only the error, cancel flag and user
        /// state, since the operation returns no data.
        /// </summary>
        private void OnReportRegistryReadResultCompleted(object state) {
            if ((this.ReportRegistryReadResultCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ReportRegistryReadResultCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ReportRegistryReadResultAsync(string username, string password, string computerIdentifier, string operationId, RalleZa.Types.SystemRegistry.RegistryReadResult result) {
            this.ReportRegistryReadResultAsync(username, password, computerIdentifier, operationId, result, null);
        }
        
        /// <summary>
        /// Same lazy-delegate pattern as the other Async methods. The userState comes back
        /// unchanged in the Completed event and can match a report to its operationId.
        /// </summary>
        public void ReportRegistryReadResultAsync(string username, string password, string computerIdentifier, string operationId, RalleZa.Types.SystemRegistry.RegistryReadResult result, object userState) {
            if ((this.onBeginReportRegistryReadResultDelegate == null)) {
                this.onBeginReportRegistryReadResultDelegate = new BeginOperationDelegate(this.OnBeginReportRegistryReadResult);
            }
            if ((this.onEndReportRegistryReadResultDelegate == null)) {
                this.onEndReportRegistryReadResultDelegate = new EndOperationDelegate(this.OnEndReportRegistryReadResult);
            }
            if ((this.onReportRegistryReadResultCompletedDelegate == null)) {
                this.onReportRegistryReadResultCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnReportRegistryReadResultCompleted);
            }
            // A five-element array: username, password, computerIdentifier, operationId and the
            // registry result, in the order OnBeginReportRegistryReadResult expects.
            base.InvokeAsync(this.onBeginReportRegistryReadResultDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        operationId,
                        result}, this.onEndReportRegistryReadResultDelegate, this.onReportRegistryReadResultCompletedDelegate, userState);
        }
    }
}

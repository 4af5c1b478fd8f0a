using System;

namespace RalleZa.Service.ServerService {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ServiceModel;
    
    
    public partial class ServerClient : System.ServiceModel.ClientBase<IServer>, IServer {
        public void SetWSUSComputersAsync(string username, string password, string computerIdentifier, RalleZa.Types.WSUSComputers computers, object userState) {
            // The three delegates are created on first use and kept in fields, so later calls
            // reuse them. If two threads race here, each may create one. Both target the same
            // method, so whichever ends up stored behaves the same.
            if ((this.onBeginSetWSUSComputersDelegate == null)) {
                this.onBeginSetWSUSComputersDelegate = new BeginOperationDelegate(this.OnBeginSetWSUSComputers);
            }
            if ((this.onEndSetWSUSComputersDelegate == null)) {
                this.onEndSetWSUSComputersDelegate = new EndOperationDelegate(this.OnEndSetWSUSComputers);
            }
            if ((this.onSetWSUSComputersCompletedDelegate == null)) {
                this.onSetWSUSComputersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetWSUSComputersCompleted);
            }
            // InvokeAsync calls the begin delegate with this array, then the end delegate when the
            // call finishes, and finally posts the completed delegate through the synchronization
            // context captured at this call. A handler attached from a UI thread therefore runs
            // back on that thread. The order of values here must match the index casts in
            // OnBeginSetWSUSComputers.
            base.InvokeAsync(this.onBeginSetWSUSComputersDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        computers}, this.onEndSetWSUSComputersDelegate, this.onSetWSUSComputersCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking form: returns only after the server has replied, and any fault is thrown
        /// straight to the caller. It goes through base.Channel, so it shares the channel with the
        /// Begin and Async forms.
        /// </summary>
        public void SetWSUSSearchComputersResult(string username, string password, string computerIdentifier, RalleZa.Types.WSUSSearchComputersResult result) {
            base.Channel.SetWSUSSearchComputersResult(username, password, computerIdentifier, result);
        }
        
        /// <summary>
        /// EditorBrowsable Advanced only hides Begin and End from ordinary code completion. They
        /// stay public and are the path the event-based methods go through.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetWSUSSearchComputersResult(string username, string password, string computerIdentifier, RalleZa.Types.WSUSSearchComputersResult result, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetWSUSSearchComputersResult(username, password, computerIdentifier, result, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public void EndSetWSUSSearchComputersResult(System.IAsyncResult result) {
            base.Channel.EndSetWSUSSearchComputersResult(result);
        }
        
        /// <summary>
        /// Called by InvokeAsync with the packed values. The casts throw InvalidCastException if
        /// the array was built in a different order or with other types.
        /// </summary>
        private System.IAsyncResult OnBeginSetWSUSSearchComputersResult(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.WSUSSearchComputersResult result = ((RalleZa.Types.WSUSSearchComputersResult)(inValues[3]));
            return this.BeginSetWSUSSearchComputersResult(username, password, computerIdentifier, result, callback, asyncState);
        }
        
        private object[] OnEndSetWSUSSearchComputersResult(System.IAsyncResult result) {
            this.EndSetWSUSSearchComputersResult(result);
            // A void operation has no results, so null is returned. The matching completed handler
            // builds a plain AsyncCompletedEventArgs and never reads e.Results.
            return null;
        }
        
        private void OnSetWSUSSearchComputersResultCompleted(object state) {
            // When no handler is attached, nothing is raised and any error in e.Error goes unseen.
            // The request has still reached the server, or failed, either way.
            if ((this.SetWSUSSearchComputersResultCompleted != null)) {
                // The state is the InvokeAsyncCompletedEventArgs that InvokeAsync built. A fault
                // thrown by the end call arrives here as e.Error instead of being thrown to the
                // caller of the Async method.
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SetWSUSSearchComputersResultCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// This overload passes a null userState. If several calls of the same operation are in
        /// flight, the completed handler then cannot tell them apart by e.UserState; the other
        /// overload should be used for that.
        /// </summary>
        public void SetWSUSSearchComputersResultAsync(string username, string password, string computerIdentifier, RalleZa.Types.WSUSSearchComputersResult result) {
            this.SetWSUSSearchComputersResultAsync(username, password, computerIdentifier, result, null);
        }
        
        public void SetWSUSSearchComputersResultAsync(string username, string password, string computerIdentifier, RalleZa.Types.WSUSSearchComputersResult result, object userState) {
            // Same lazy creation as for the other operations. The end and completed delegates must
            // belong to this operation, or results would be read and raised through the wrong
            // handler.
            if ((this.onBeginSetWSUSSearchComputersResultDelegate == null)) {
                this.onBeginSetWSUSSearchComputersResultDelegate = new BeginOperationDelegate(this.OnBeginSetWSUSSearchComputersResult);
            }
            if ((this.onEndSetWSUSSearchComputersResultDelegate == null)) {
                this.onEndSetWSUSSearchComputersResultDelegate = new EndOperationDelegate(this.OnEndSetWSUSSearchComputersResult);
            }
            if ((this.onSetWSUSSearchComputersResultCompletedDelegate == null)) {
                this.onSetWSUSSearchComputersResultCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetWSUSSearchComputersResultCompleted);
            }
            // OnBeginSetWSUSSearchComputersResult unpacks these by position: 0 user name, 1
            // password, 2 computer identifier, 3 result. The first three are all strings, so
            // swapping two of them on either side raises no cast error. The wrong credential or
            // identifier would simply go to the server.
            base.InvokeAsync(this.onBeginSetWSUSSearchComputersResultDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        result}, this.onEndSetWSUSSearchComputersResultDelegate, this.onSetWSUSSearchComputersResultCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking send of computer details. It uses the same channel as the Begin and Async
        /// forms.
        /// </summary>
        public void SetWSUSComputerDetails(string username, string password, string computerIdentifier, RalleZa.Types.WSUSComputerDetails details) {
            base.Channel.SetWSUSComputerDetails(username, password, computerIdentifier, details);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetWSUSComputerDetails(string username, string password, string computerIdentifier, RalleZa.Types.WSUSComputerDetails details, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetWSUSComputerDetails(username, password, computerIdentifier, details, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public void EndSetWSUSComputerDetails(System.IAsyncResult result) {
            base.Channel.EndSetWSUSComputerDetails(result);
        }
        
        private System.IAsyncResult OnBeginSetWSUSComputerDetails(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.WSUSComputerDetails details = ((RalleZa.Types.WSUSComputerDetails)(inValues[3]));
            return this.BeginSetWSUSComputerDetails(username, password, computerIdentifier, details, callback, asyncState);
        }
        
        /// <summary>
        /// Calls End even though there is nothing to return, because End is what completes the call
        /// and surfaces a fault. Skipping it would leave errors out of e.Error.
        /// </summary>
        private object[] OnEndSetWSUSComputerDetails(System.IAsyncResult result) {
            this.EndSetWSUSComputerDetails(result);
            return null;
        }
        
        private void OnSetWSUSComputerDetailsCompleted(object state) {
            if ((this.SetWSUSComputerDetailsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SetWSUSComputerDetailsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null userState: concurrent SetWSUSComputerDetails calls look alike in the handler.
        /// </summary>
        public void SetWSUSComputerDetailsAsync(string username, string password, string computerIdentifier, RalleZa.Types.WSUSComputerDetails details) {
            this.SetWSUSComputerDetailsAsync(username, password, computerIdentifier, details, null);
        }
        
        /// <summary>
        /// Each call starts a separate request. Nothing here queues or merges calls, so two calls
        /// with the same computer identifier both reach the server.
        /// </summary>
        public void SetWSUSComputerDetailsAsync(string username, string password, string computerIdentifier, RalleZa.Types.WSUSComputerDetails details, object userState) {
            if ((this.onBeginSetWSUSComputerDetailsDelegate == null)) {
                this.onBeginSetWSUSComputerDetailsDelegate = new BeginOperationDelegate(this.OnBeginSetWSUSComputerDetails);
            }
            if ((this.onEndSetWSUSComputerDetailsDelegate == null)) {
                this.onEndSetWSUSComputerDetailsDelegate = new EndOperationDelegate(this.OnEndSetWSUSComputerDetails);
            }
            if ((this.onSetWSUSComputerDetailsCompletedDelegate == null)) {
                this.onSetWSUSComputerDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetWSUSComputerDetailsCompleted);
            }
            base.InvokeAsync(this.onBeginSetWSUSComputerDetailsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        details}, this.onEndSetWSUSComputerDetailsDelegate, this.onSetWSUSComputerDetailsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking send of the update list. A fault is thrown here, not raised through
        /// SetWSUSUpdatesCompleted.
        /// </summary>
        public void SetWSUSUpdates(string username, string password, string computerIdentifier, RalleZa.Types.WSUSUpdates updates) {
            base.Channel.SetWSUSUpdates(username, password, computerIdentifier, updates);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetWSUSUpdates(string username, string password, string computerIdentifier, RalleZa.Types.WSUSUpdates updates, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetWSUSUpdates(username, password, computerIdentifier, updates, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public void EndSetWSUSUpdates(System.IAsyncResult result) {
            base.Channel.EndSetWSUSUpdates(result);
        }
        
        private System.IAsyncResult OnBeginSetWSUSUpdates(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.WSUSUpdates updates = ((RalleZa.Types.WSUSUpdates)(inValues[3]));
            return this.BeginSetWSUSUpdates(username, password, computerIdentifier, updates, callback, asyncState);
        }
        
        private object[] OnEndSetWSUSUpdates(System.IAsyncResult result) {
            this.EndSetWSUSUpdates(result);
            return null;
        }
        
        private void OnSetWSUSUpdatesCompleted(object state) {
            if ((this.SetWSUSUpdatesCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SetWSUSUpdatesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null userState: handlers cannot tell concurrent SetWSUSUpdates calls apart.
        /// </summary>
        public void SetWSUSUpdatesAsync(string username, string password, string computerIdentifier, RalleZa.Types.WSUSUpdates updates) {
            this.SetWSUSUpdatesAsync(username, password, computerIdentifier, updates, null);
        }
        
        /// <summary>
        /// The updates object is held in the value array until the begin delegate serializes it.
        /// Edits made to it after this call may or may not be sent.
        /// </summary>
        public void SetWSUSUpdatesAsync(string username, string password, string computerIdentifier, RalleZa.Types.WSUSUpdates updates, object userState) {
            if ((this.onBeginSetWSUSUpdatesDelegate == null)) {
                this.onBeginSetWSUSUpdatesDelegate = new BeginOperationDelegate(this.OnBeginSetWSUSUpdates);
            }
            if ((this.onEndSetWSUSUpdatesDelegate == null)) {
                this.onEndSetWSUSUpdatesDelegate = new EndOperationDelegate(this.OnEndSetWSUSUpdates);
            }
            if ((this.onSetWSUSUpdatesCompletedDelegate == null)) {
                this.onSetWSUSUpdatesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetWSUSUpdatesCompleted);
            }
            base.InvokeAsync(this.onBeginSetWSUSUpdatesDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        updates}, this.onEndSetWSUSUpdatesDelegate, this.onSetWSUSUpdatesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking counterpart of SetWSUSSearchUpdatesResultAsync. Both paths reach the same
        /// channel operation.
        /// </summary>
        public void SetWSUSSearchUpdatesResult(string username, string password, string computerIdentifier, RalleZa.Types.WSUSSearchUpdatesResult result) {
            base.Channel.SetWSUSSearchUpdatesResult(username, password, computerIdentifier, result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetWSUSSearchUpdatesResult(string username, string password, string computerIdentifier, RalleZa.Types.WSUSSearchUpdatesResult result, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetWSUSSearchUpdatesResult(username, password, computerIdentifier, result, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public void EndSetWSUSSearchUpdatesResult(System.IAsyncResult result) {
            base.Channel.EndSetWSUSSearchUpdatesResult(result);
        }
        
        private System.IAsyncResult OnBeginSetWSUSSearchUpdatesResult(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.WSUSSearchUpdatesResult result = ((RalleZa.Types.WSUSSearchUpdatesResult)(inValues[3]));
            return this.BeginSetWSUSSearchUpdatesResult(username, password, computerIdentifier, result, callback, asyncState);
        }
        
        private object[] OnEndSetWSUSSearchUpdatesResult(System.IAsyncResult result) {
            this.EndSetWSUSSearchUpdatesResult(result);
            return null;
        }
        
        private void OnSetWSUSSearchUpdatesResultCompleted(object state) {
            if ((this.SetWSUSSearchUpdatesResultCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SetWSUSSearchUpdatesResultCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null userState: handlers cannot tell concurrent calls of this operation apart.
        /// </summary>
        public void SetWSUSSearchUpdatesResultAsync(string username, string password, string computerIdentifier, RalleZa.Types.WSUSSearchUpdatesResult result) {
            this.SetWSUSSearchUpdatesResultAsync(username, password, computerIdentifier, result, null);
        }
        
        /// <summary>
        /// The lazy delegate setup must finish before InvokeAsync, since InvokeAsync needs all
        /// three delegates.
        /// </summary>
        public void SetWSUSSearchUpdatesResultAsync(string username, string password, string computerIdentifier, RalleZa.Types.WSUSSearchUpdatesResult result, object userState) {
            if ((this.onBeginSetWSUSSearchUpdatesResultDelegate == null)) {
                this.onBeginSetWSUSSearchUpdatesResultDelegate = new BeginOperationDelegate(this.OnBeginSetWSUSSearchUpdatesResult);
            }
            if ((this.onEndSetWSUSSearchUpdatesResultDelegate == null)) {
                this.onEndSetWSUSSearchUpdatesResultDelegate = new EndOperationDelegate(this.OnEndSetWSUSSearchUpdatesResult);
            }
            if ((this.onSetWSUSSearchUpdatesResultCompletedDelegate == null)) {
                this.onSetWSUSSearchUpdatesResultCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetWSUSSearchUpdatesResultCompleted);
            }
            base.InvokeAsync(this.onBeginSetWSUSSearchUpdatesResultDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        result}, this.onEndSetWSUSSearchUpdatesResultDelegate, this.onSetWSUSSearchUpdatesResultCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking send of update details. Only the Async form reports through the completed
        /// event.
        /// </summary>
        public void SetWSUSUpdateDetails(string username, string password, string computerIdentifier, RalleZa.Types.WSUSUpdateDetails details) {
            base.Channel.SetWSUSUpdateDetails(username, password, computerIdentifier, details);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetWSUSUpdateDetails(string username, string password, string computerIdentifier, RalleZa.Types.WSUSUpdateDetails details, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetWSUSUpdateDetails(username, password, computerIdentifier, details, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public void EndSetWSUSUpdateDetails(System.IAsyncResult result) {
            base.Channel.EndSetWSUSUpdateDetails(result);
        }
        
        private System.IAsyncResult OnBeginSetWSUSUpdateDetails(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.WSUSUpdateDetails details = ((RalleZa.Types.WSUSUpdateDetails)(inValues[3]));
            return this.BeginSetWSUSUpdateDetails(username, password, computerIdentifier, details, callback, asyncState);
        }
        
        private object[] OnEndSetWSUSUpdateDetails(System.IAsyncResult result) {
            this.EndSetWSUSUpdateDetails(result);
            return null;
        }
        
        private void OnSetWSUSUpdateDetailsCompleted(object state) {
            if ((this.SetWSUSUpdateDetailsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SetWSUSUpdateDetailsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null userState: concurrent SetWSUSUpdateDetails calls look alike in the handler.
        /// </summary>
        public void SetWSUSUpdateDetailsAsync(string username, string password, string computerIdentifier, RalleZa.Types.WSUSUpdateDetails details) {
            this.SetWSUSUpdateDetailsAsync(username, password, computerIdentifier, details, null);
        }
        
        /// <summary>
        /// Same ordering rules as the other operations: the values in this array must match
        /// OnBeginSetWSUSUpdateDetails index for index.
        /// </summary>
        public void SetWSUSUpdateDetailsAsync(string username, string password, string computerIdentifier, RalleZa.Types.WSUSUpdateDetails details, object userState) {
            if ((this.onBeginSetWSUSUpdateDetailsDelegate == null)) {
                this.onBeginSetWSUSUpdateDetailsDelegate = new BeginOperationDelegate(this.OnBeginSetWSUSUpdateDetails);
            }
            if ((this.onEndSetWSUSUpdateDetailsDelegate == null)) {
                this.onEndSetWSUSUpdateDetailsDelegate = new EndOperationDelegate(this.OnEndSetWSUSUpdateDetails);
            }
            if ((this.onSetWSUSUpdateDetailsCompletedDelegate == null)) {
                this.onSetWSUSUpdateDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetWSUSUpdateDetailsCompleted);
            }
            base.InvokeAsync(this.onBeginSetWSUSUpdateDetailsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        details}, this.onEndSetWSUSUpdateDetailsDelegate, this.onSetWSUSUpdateDetailsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking send of computer groups. The caller must handle any fault directly.
        /// </summary>
        public void SetWSUSComputerGroups(string username, string password, string computerIdentifier, RalleZa.Types.WSUSComputerGroups groups) {
            base.Channel.SetWSUSComputerGroups(username, password, computerIdentifier, groups);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetWSUSComputerGroups(string username, string password, string computerIdentifier, RalleZa.Types.WSUSComputerGroups groups, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetWSUSComputerGroups(username, password, computerIdentifier, groups, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public void EndSetWSUSComputerGroups(System.IAsyncResult result) {
            base.Channel.EndSetWSUSComputerGroups(result);
        }
        
        private System.IAsyncResult OnBeginSetWSUSComputerGroups(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.WSUSComputerGroups groups = ((RalleZa.Types.WSUSComputerGroups)(inValues[3]));
            return this.BeginSetWSUSComputerGroups(username, password, computerIdentifier, groups, callback, asyncState);
        }
        
        /// <summary>
        /// Kept for its side effects: completing the call and rethrowing a fault into InvokeAsync's
        /// handling. The null return means no Results.
        /// </summary>
        private object[] OnEndSetWSUSComputerGroups(System.IAsyncResult result) {
            this.EndSetWSUSComputerGroups(result);
            return null;
        }
        
        private void OnSetWSUSComputerGroupsCompleted(object state) {
            if ((this.SetWSUSComputerGroupsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SetWSUSComputerGroupsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null userState: concurrent SetWSUSComputerGroups calls look alike in the handler.
        /// </summary>
        public void SetWSUSComputerGroupsAsync(string username, string password, string computerIdentifier, RalleZa.Types.WSUSComputerGroups groups) {
            this.SetWSUSComputerGroupsAsync(username, password, computerIdentifier, groups, null);
        }
        
        /// <summary>
        /// The groups object is index 3 in this array. OnBeginSetWSUSComputerGroups casts it to
        /// WSUSComputerGroups, so another type here fails when the begin delegate runs.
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
            base.InvokeAsync(this.onBeginSetWSUSComputerGroupsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        groups}, this.onEndSetWSUSComputerGroupsDelegate, this.onSetWSUSComputerGroupsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The returned array is whatever the server sends for the given article numbers. This code
        /// adds no check of its length or order against kbArticles.
        /// </summary>
        public RalleZa.Types.Addons.OSPatch.KbArticleCVEInfo[] GetCVEInfoForKbArticles(string username, string password, string computerIdentifier, int[] kbArticles) {
            return base.Channel.GetCVEInfoForKbArticles(username, password, computerIdentifier, kbArticles);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetCVEInfoForKbArticles(string username, string password, string computerIdentifier, int[] kbArticles, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCVEInfoForKbArticles(username, password, computerIdentifier, kbArticles, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public RalleZa.Types.Addons.OSPatch.KbArticleCVEInfo[] EndGetCVEInfoForKbArticles(System.IAsyncResult result) {
            return base.Channel.EndGetCVEInfoForKbArticles(result);
        }
        
        private System.IAsyncResult OnBeginGetCVEInfoForKbArticles(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            int[] kbArticles = ((int[])(inValues[3]));
            return this.BeginGetCVEInfoForKbArticles(username, password, computerIdentifier, kbArticles, callback, asyncState);
        }
        
        private object[] OnEndGetCVEInfoForKbArticles(System.IAsyncResult result) {
            // The single return value is wrapped in a one-element array. That array is what
            // InvokeAsync hands on as e.Results to OnGetCVEInfoForKbArticlesCompleted, which
            // passes it into GetCVEInfoForKbArticlesCompletedEventArgs.
            RalleZa.Types.Addons.OSPatch.KbArticleCVEInfo[] retVal = this.EndGetCVEInfoForKbArticles(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raised with GetCVEInfoForKbArticlesCompletedEventArgs rather than the plain event args,
        /// because this operation has a result to carry.
        /// </summary>
        private void OnGetCVEInfoForKbArticlesCompleted(object state) {
            if ((this.GetCVEInfoForKbArticlesCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetCVEInfoForKbArticlesCompleted(this, new GetCVEInfoForKbArticlesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null userState: concurrent CVE lookups look alike in the handler.
        /// </summary>
        public void GetCVEInfoForKbArticlesAsync(string username, string password, string computerIdentifier, int[] kbArticles) {
            this.GetCVEInfoForKbArticlesAsync(username, password, computerIdentifier, kbArticles, null);
        }
        
        /// <summary>
        /// The kbArticles array is passed by reference into the value array and is serialized only
        /// when the begin delegate runs. Changing its contents right after this call returns can
        /// change what is sent.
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
            base.InvokeAsync(this.onBeginGetCVEInfoForKbArticlesDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        kbArticles}, this.onEndGetCVEInfoForKbArticlesDelegate, this.onGetCVEInfoForKbArticlesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The third argument is named systemIdentifier here. It takes the same position that
        /// computerIdentifier has in the other operations, and the value array and casts follow
        /// that position.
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
        
        private System.IAsyncResult OnBeginGetAddons(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string systemIdentifier = ((string)(inValues[2]));
            return this.BeginGetAddons(username, password, systemIdentifier, callback, asyncState);
        }
        
        private object[] OnEndGetAddons(System.IAsyncResult result) {
            // As with the CVE lookup, the add-ons result travels to the completed handler as the
            // only element of e.Results. Returning null here would leave
            // GetAddonsCompletedEventArgs with no result to expose.
            RalleZa.Types.Addons.AgentAddons retVal = this.EndGetAddons(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Same shape as the CVE handler. Error, Cancelled and UserState are copied from e, so a
        /// handler should check Error before reading the result.
        /// </summary>
        private void OnGetAddonsCompleted(object state) {
            if ((this.GetAddonsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetAddonsCompleted(this, new GetAddonsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null userState: concurrent add-on requests look alike in the handler.
        /// </summary>
        public void GetAddonsAsync(string username, string password, string systemIdentifier) {
            this.GetAddonsAsync(username, password, systemIdentifier, null);
        }
        
        /// <summary>
        /// The Async form takes three parameters plus userState, one fewer than the report
        /// operations. Its end delegate returns one element rather than null.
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
            // Only three values are packed here, so OnBeginGetAddons reads indices 0 to 2. Adding
            // a parameter to the operation means growing this array and the casts together. A
            // missing element fails only when the begin delegate runs, not at compile time.
            base.InvokeAsync(this.onBeginGetAddonsDelegate, new object[] {
                        username,
                        password,
                        systemIdentifier}, this.onEndGetAddonsDelegate, this.onGetAddonsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// operationId is forwarded unchanged alongside the result. This client does not check or
        /// generate it.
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
        
        private System.IAsyncResult OnBeginReportRegistryReadResult(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            string operationId = ((string)(inValues[3]));
            RalleZa.Types.SystemRegistry.RegistryReadResult result = ((RalleZa.Types.SystemRegistry.RegistryReadResult)(inValues[4]));
            return this.BeginReportRegistryReadResult(username, password, computerIdentifier, operationId, result, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the call and returns no results, matching the void signature of
        /// ReportRegistryReadResult.
        /// </summary>
        private object[] OnEndReportRegistryReadResult(System.IAsyncResult result) {
            this.EndReportRegistryReadResult(result);
            return null;
        }
        
        /// <summary>
        /// Only Error, Cancelled and UserState are passed on. There is no server reply beyond
        /// success or fault.
        /// </summary>
        private void OnReportRegistryReadResultCompleted(object state) {
            if ((this.ReportRegistryReadResultCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ReportRegistryReadResultCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState. See the other overload for how the value array is built.
        /// </summary>
        public void ReportRegistryReadResultAsync(string username, string password, string computerIdentifier, string operationId, RalleZa.Types.SystemRegistry.RegistryReadResult result) {
            this.ReportRegistryReadResultAsync(username, password, computerIdentifier, operationId, result, null);
        }
        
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
            // This array holds five values, and OnBeginReportRegistryReadResult reads operationId
            // at index 3 and the result at index 4. operationId and computerIdentifier are both
            // strings, so a reordering here compiles and runs but sends the identifiers in each
            // other's place.
            base.InvokeAsync(this.onBeginReportRegistryReadResultDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        operationId,
                        result}, this.onEndReportRegistryReadResultDelegate, this.onReportRegistryReadResultCompletedDelegate, userState);
        }
    }
}

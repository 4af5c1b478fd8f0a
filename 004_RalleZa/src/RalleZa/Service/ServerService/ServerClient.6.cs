/*
 * Forwards group-policy calls to a WCF service in three styles that all end at the same channel.
 * Each operation has a blocking method that calls base.Channel directly, and a Begin/End pair that
 * passes the asynchronous pattern through to the channel. Most operations also have an event-based
 * XxxAsync method. That method packs its arguments into an object array and hands it to
 * ClientBase.InvokeAsync along with three delegates cached in fields. A private OnBegin method
 * unpacks the array by position, OnEnd wraps the single result, and OnCompleted raises the
 * matching Completed event. The order in which XxxAsync writes the array and OnBegin reads it must
 * stay the same.
 */
namespace RalleZa.Service.ServerService {
    using System;
    
    
    public partial class ServerClient : System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>, RalleZa.Service.ServerService.IServer {
        
        /// <summary>
        /// Event-based start with a caller-chosen userState. ClientBase carries userState through
        /// unchanged and returns it in the completion arguments, so a caller can tell overlapping
        /// calls apart. Only username and password go into the argument array, at indices 0 and 1.
        /// </summary>
        public void GetGroupPoliciesAsync(string username, string password, object userState) {
            // Each of the three delegates is built the first time it is needed and kept in an
            // instance field. Later calls on the same client reuse it instead of allocating a new
            // one.
            if ((this.onBeginGetGroupPoliciesDelegate == null)) {
                this.onBeginGetGroupPoliciesDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate(this.OnBeginGetGroupPolicies);
            }
            // The end delegate turns the channel's IAsyncResult into the object array that
            // InvokeAsync stores as the Results of the completion.
            if ((this.onEndGetGroupPoliciesDelegate == null)) {
                this.onEndGetGroupPoliciesDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate(this.OnEndGetGroupPolicies);
            }
            // SendOrPostCallback is the form ClientBase needs for the completion step. ClientBase
            // posts that step through an AsyncOperation, so handlers normally run on the
            // synchronization context that was current when InvokeAsync was called, such as a UI
            // thread.
            if ((this.onGetGroupPoliciesCompletedDelegate == null)) {
                this.onGetGroupPoliciesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetGroupPoliciesCompleted);
            }
            // InvokeAsync calls the begin delegate, then the end delegate when the channel
            // finishes, then the completion callback. This method returns as soon as the call
            // starts, so results come back only through the Completed event.
            base.InvokeAsync(this.onBeginGetGroupPoliciesDelegate, new object[] {
                        username,
                        password}, this.onEndGetGroupPoliciesDelegate, this.onGetGroupPoliciesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call: the calling thread waits on the channel until the reply arrives. Any
        /// communication or fault exception reaches the caller directly. The string result is
        /// returned exactly as the channel delivers it.
        /// </summary>
        public string GetGroupPolicyXml(string username, string password, string name) {
            return base.Channel.GetGroupPolicyXml(username, password, name);
        }
        
        /// <summary>
        /// EditorBrowsable Advanced hides this Begin/End pair from most IntelliSense listings,
        /// which points callers to the blocking or event-based forms. The channel owns the returned
        /// IAsyncResult and invokes callback when the call is done.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetGroupPolicyXml(string username, string password, string name, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetGroupPolicyXml(username, password, name, callback, asyncState);
        }
        
        /// <summary>
        /// Must receive the IAsyncResult that BeginGetGroupPolicyXml returned. The channel raises
        /// here any error that occurred during the call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndGetGroupPolicyXml(System.IAsyncResult result) {
            return base.Channel.EndGetGroupPolicyXml(result);
        }
        
        /// <summary>
        /// Turns InvokeAsync's untyped array back into typed Begin arguments. Indices 0, 1 and 2
        /// must match the order in which GetGroupPolicyXmlAsync writes username, password and name.
        /// A string cast accepts any string or null, so reordering would not throw; it would
        /// silently pass values in the wrong parameters.
        /// </summary>
        private System.IAsyncResult OnBeginGetGroupPolicyXml(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string name = ((string)(inValues[2]));
            return this.BeginGetGroupPolicyXml(username, password, name, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the single string result as element 0 of a one-item array, which InvokeAsync
        /// passes on as Results. If EndGetGroupPolicyXml throws, InvokeAsync catches the exception
        /// and reports it through Error instead.
        /// </summary>
        private object[] OnEndGetGroupPolicyXml(System.IAsyncResult result) {
            string retVal = this.EndGetGroupPolicyXml(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs as the posted completion step. With no subscribers, the state is never cast and the
        /// outcome, including any error, is dropped.
        /// </summary>
        private void OnGetGroupPolicyXmlCompleted(object state) {
            if ((this.GetGroupPolicyXmlCompleted != null)) {
                // The posted state is the InvokeAsyncCompletedEventArgs that ClientBase built for
                // this call, so the cast holds for every call started through
                // GetGroupPolicyXmlAsync.
                System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs)(state));
                // Results, Error, Cancelled and UserState are copied into the typed arguments
                // unchanged. When Error is set, Results does not carry a usable value.
                this.GetGroupPolicyXmlCompleted(this, new GetGroupPolicyXmlCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload that passes a null userState. If two such calls are in flight at once, a
        /// Completed handler cannot tell them apart by UserState.
        /// </summary>
        public void GetGroupPolicyXmlAsync(string username, string password, string name) {
            this.GetGroupPolicyXmlAsync(username, password, name, null);
        }
        
        /// <summary>
        /// Sets up the three GetGroupPolicyXml delegates lazily, the same way every other XxxAsync
        /// method in this class does.
        /// </summary>
        public void GetGroupPolicyXmlAsync(string username, string password, string name, object userState) {
            if ((this.onBeginGetGroupPolicyXmlDelegate == null)) {
                this.onBeginGetGroupPolicyXmlDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate(this.OnBeginGetGroupPolicyXml);
            }
            if ((this.onEndGetGroupPolicyXmlDelegate == null)) {
                this.onEndGetGroupPolicyXmlDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate(this.OnEndGetGroupPolicyXml);
            }
            if ((this.onGetGroupPolicyXmlCompletedDelegate == null)) {
                this.onGetGroupPolicyXmlCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetGroupPolicyXmlCompleted);
            }
            // The order username, password, name is the layout OnBeginGetGroupPolicyXml reads by
            // index.
            base.InvokeAsync(this.onBeginGetGroupPolicyXmlDelegate, new object[] {
                        username,
                        password,
                        name}, this.onEndGetGroupPolicyXmlDelegate, this.onGetGroupPolicyXmlCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking fetch of the named policy as a byte array, returned as the channel delivers it.
        /// </summary>
        public byte[] GetGroupPolicyBytes(string username, string password, string name) {
            return base.Channel.GetGroupPolicyBytes(username, password, name);
        }
        
        /// <summary>
        /// Starts the channel call and returns at once. callback, if given, fires when the reply is
        /// ready, and asyncState travels on the IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetGroupPolicyBytes(string username, string password, string name, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetGroupPolicyBytes(username, password, name, callback, asyncState);
        }
        
        /// <summary>
        /// Gives the byte-array result of the call started by BeginGetGroupPolicyBytes.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public byte[] EndGetGroupPolicyBytes(System.IAsyncResult result) {
            return base.Channel.EndGetGroupPolicyBytes(result);
        }
        
        /// <summary>
        /// Reads the same three positions as the XML variant; only the Begin method it forwards to
        /// is different.
        /// </summary>
        private System.IAsyncResult OnBeginGetGroupPolicyBytes(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string name = ((string)(inValues[2]));
            return this.BeginGetGroupPolicyBytes(username, password, name, callback, asyncState);
        }
        
        /// <summary>
        /// A null byte array from the channel is stored as a null element, not an empty array, so
        /// Completed handlers see exactly what came back.
        /// </summary>
        private object[] OnEndGetGroupPolicyBytes(System.IAsyncResult result) {
            byte[] retVal = this.EndGetGroupPolicyBytes(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Typed completion for the byte variant. Nothing happens when GetGroupPolicyBytesCompleted
        /// has no handlers.
        /// </summary>
        private void OnGetGroupPolicyBytesCompleted(object state) {
            if ((this.GetGroupPolicyBytesCompleted != null)) {
                // The cast relies on ClientBase always posting its own completion arguments as the
                // state.
                System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.GetGroupPolicyBytesCompleted(this, new GetGroupPolicyBytesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null-userState shortcut to the full overload below.
        /// </summary>
        public void GetGroupPolicyBytesAsync(string username, string password, string name) {
            this.GetGroupPolicyBytesAsync(username, password, name, null);
        }
        
        /// <summary>
        /// Reuses or creates the three GetGroupPolicyBytes delegates, then starts the call. It
        /// returns before any reply arrives.
        /// </summary>
        public void GetGroupPolicyBytesAsync(string username, string password, string name, object userState) {
            if ((this.onBeginGetGroupPolicyBytesDelegate == null)) {
                this.onBeginGetGroupPolicyBytesDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate(this.OnBeginGetGroupPolicyBytes);
            }
            if ((this.onEndGetGroupPolicyBytesDelegate == null)) {
                this.onEndGetGroupPolicyBytesDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate(this.OnEndGetGroupPolicyBytes);
            }
            if ((this.onGetGroupPolicyBytesCompletedDelegate == null)) {
                this.onGetGroupPolicyBytesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetGroupPolicyBytesCompleted);
            }
            // Argument order username, password, name matches the indices read by
            // OnBeginGetGroupPolicyBytes.
            base.InvokeAsync(this.onBeginGetGroupPolicyBytesDelegate, new object[] {
                        username,
                        password,
                        name}, this.onEndGetGroupPolicyBytesDelegate, this.onGetGroupPolicyBytesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking write of a group name and its policy XML. The service's bool answer is returned
        /// unchanged; this class gives true and false no meaning of its own.
        /// </summary>
        public bool SetGroupPolicyXml(string username, string password, string groupName, string groupPolicyXml) {
            return base.Channel.SetGroupPolicyXml(username, password, groupName, groupPolicyXml);
        }
        
        /// <summary>
        /// Takes four payload arguments plus callback and state, and hands them to the channel in
        /// the same order.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetGroupPolicyXml(string username, string password, string groupName, string groupPolicyXml, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetGroupPolicyXml(username, password, groupName, groupPolicyXml, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the bool result of the write started by BeginSetGroupPolicyXml.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndSetGroupPolicyXml(System.IAsyncResult result) {
            return base.Channel.EndSetGroupPolicyXml(result);
        }
        
        /// <summary>
        /// Unpacks four slots: index 2 is groupName and index 3 is groupPolicyXml. Both are
        /// strings, so swapping them in SetGroupPolicyXmlAsync would still compile and run, but
        /// would send the XML as the group name and the name as the XML.
        /// </summary>
        private System.IAsyncResult OnBeginSetGroupPolicyXml(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string groupName = ((string)(inValues[2]));
            string groupPolicyXml = ((string)(inValues[3]));
            return this.BeginSetGroupPolicyXml(username, password, groupName, groupPolicyXml, callback, asyncState);
        }
        
        /// <summary>
        /// The bool is boxed into element 0 of the Results array.
        /// </summary>
        private object[] OnEndSetGroupPolicyXml(System.IAsyncResult result) {
            bool retVal = this.EndSetGroupPolicyXml(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises SetGroupPolicyXmlCompleted only when something subscribes; otherwise the boolean
        /// outcome and any error are lost.
        /// </summary>
        private void OnSetGroupPolicyXmlCompleted(object state) {
            if ((this.SetGroupPolicyXmlCompleted != null)) {
                // The state is always the completion arguments ClientBase created for this call.
                System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetGroupPolicyXmlCompleted(this, new SetGroupPolicyXmlCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null-userState overload of the write.
        /// </summary>
        public void SetGroupPolicyXmlAsync(string username, string password, string groupName, string groupPolicyXml) {
            this.SetGroupPolicyXmlAsync(username, password, groupName, groupPolicyXml, null);
        }
        
        /// <summary>
        /// Sets up the delegates lazily, then calls InvokeAsync with a four-item array in the order
        /// OnBeginSetGroupPolicyXml expects.
        /// </summary>
        public void SetGroupPolicyXmlAsync(string username, string password, string groupName, string groupPolicyXml, object userState) {
            if ((this.onBeginSetGroupPolicyXmlDelegate == null)) {
                this.onBeginSetGroupPolicyXmlDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate(this.OnBeginSetGroupPolicyXml);
            }
            if ((this.onEndSetGroupPolicyXmlDelegate == null)) {
                this.onEndSetGroupPolicyXmlDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate(this.OnEndSetGroupPolicyXml);
            }
            if ((this.onSetGroupPolicyXmlCompletedDelegate == null)) {
                this.onSetGroupPolicyXmlCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetGroupPolicyXmlCompleted);
            }
            // Four elements: username, password, groupName, groupPolicyXml, at indices 0 to 3.
            base.InvokeAsync(this.onBeginSetGroupPolicyXmlDelegate, new object[] {
                        username,
                        password,
                        groupName,
                        groupPolicyXml}, this.onEndSetGroupPolicyXmlDelegate, this.onSetGroupPolicyXmlCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking write of a policy given as raw bytes. Returns the service's bool as received.
        /// </summary>
        public bool SetGroupPolicyBytes(string username, string password, string groupName, byte[] groupPolicyBytes) {
            return base.Channel.SetGroupPolicyBytes(username, password, groupName, groupPolicyBytes);
        }
        
        /// <summary>
        /// Forwards to the channel's asynchronous begin with the byte payload in fourth position.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetGroupPolicyBytes(string username, string password, string groupName, byte[] groupPolicyBytes, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetGroupPolicyBytes(username, password, groupName, groupPolicyBytes, callback, asyncState);
        }
        
        /// <summary>
        /// Bool result of BeginSetGroupPolicyBytes, passed through from the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndSetGroupPolicyBytes(System.IAsyncResult result) {
            return base.Channel.EndSetGroupPolicyBytes(result);
        }
        
        /// <summary>
        /// Index 3 is cast to byte[], unlike the XML variant, so the order of the array matters in
        /// a way the compiler cannot check. For example, if groupName were placed last in
        /// SetGroupPolicyBytesAsync, index 3 would hold a string and this cast would throw
        /// InvalidCastException.
        /// </summary>
        private System.IAsyncResult OnBeginSetGroupPolicyBytes(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string groupName = ((string)(inValues[2]));
            byte[] groupPolicyBytes = ((byte[])(inValues[3]));
            return this.BeginSetGroupPolicyBytes(username, password, groupName, groupPolicyBytes, callback, asyncState);
        }
        
        /// <summary>
        /// Boxes the bool as the single element of Results.
        /// </summary>
        private object[] OnEndSetGroupPolicyBytes(System.IAsyncResult result) {
            bool retVal = this.EndSetGroupPolicyBytes(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Completion for the byte write. Handlers get the same Results, Error, Cancelled and
        /// UserState that ClientBase collected.
        /// </summary>
        private void OnSetGroupPolicyBytesCompleted(object state) {
            if ((this.SetGroupPolicyBytesCompleted != null)) {
                System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetGroupPolicyBytesCompleted(this, new SetGroupPolicyBytesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Shortcut with a null userState.
        /// </summary>
        public void SetGroupPolicyBytesAsync(string username, string password, string groupName, byte[] groupPolicyBytes) {
            this.SetGroupPolicyBytesAsync(username, password, groupName, groupPolicyBytes, null);
        }
        
        /// <summary>
        /// Same lazy delegate setup, bound to the SetGroupPolicyBytes handlers.
        /// </summary>
        public void SetGroupPolicyBytesAsync(string username, string password, string groupName, byte[] groupPolicyBytes, object userState) {
            if ((this.onBeginSetGroupPolicyBytesDelegate == null)) {
                this.onBeginSetGroupPolicyBytesDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate(this.OnBeginSetGroupPolicyBytes);
            }
            if ((this.onEndSetGroupPolicyBytesDelegate == null)) {
                this.onEndSetGroupPolicyBytesDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate(this.OnEndSetGroupPolicyBytes);
            }
            if ((this.onSetGroupPolicyBytesCompletedDelegate == null)) {
                this.onSetGroupPolicyBytesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetGroupPolicyBytesCompleted);
            }
            // The byte array is placed as given, with no copy, so changing it before the call is
            // sent could change what goes out.
            base.InvokeAsync(this.onBeginSetGroupPolicyBytesDelegate, new object[] {
                        username,
                        password,
                        groupName,
                        groupPolicyBytes}, this.onEndSetGroupPolicyBytesDelegate, this.onSetGroupPolicyBytesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking delete by name. The bool comes straight from the service.
        /// </summary>
        public bool DeleteGroupPolicy(string username, string password, string name) {
            return base.Channel.DeleteGroupPolicy(username, password, name);
        }
        
        /// <summary>
        /// Asynchronous begin for the delete; the channel completes it and calls callback.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDeleteGroupPolicy(string username, string password, string name, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteGroupPolicy(username, password, name, callback, asyncState);
        }
        
        /// <summary>
        /// Bool result of the delete started by BeginDeleteGroupPolicy.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndDeleteGroupPolicy(System.IAsyncResult result) {
            return base.Channel.EndDeleteGroupPolicy(result);
        }
        
        /// <summary>
        /// Three string slots in the same username, password, name layout as the read operations.
        /// </summary>
        private System.IAsyncResult OnBeginDeleteGroupPolicy(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string name = ((string)(inValues[2]));
            return this.BeginDeleteGroupPolicy(username, password, name, callback, asyncState);
        }
        
        /// <summary>
        /// Boxes the delete's bool into a one-item Results array.
        /// </summary>
        private object[] OnEndDeleteGroupPolicy(System.IAsyncResult result) {
            bool retVal = this.EndDeleteGroupPolicy(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Silent when DeleteGroupPolicyCompleted has no handlers.
        /// </summary>
        private void OnDeleteGroupPolicyCompleted(object state) {
            if ((this.DeleteGroupPolicyCompleted != null)) {
                System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.DeleteGroupPolicyCompleted(this, new DeleteGroupPolicyCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null-userState overload of the delete.
        /// </summary>
        public void DeleteGroupPolicyAsync(string username, string password, string name) {
            this.DeleteGroupPolicyAsync(username, password, name, null);
        }
        
        /// <summary>
        /// Builds the delete delegates once per client, then starts the call.
        /// </summary>
        public void DeleteGroupPolicyAsync(string username, string password, string name, object userState) {
            if ((this.onBeginDeleteGroupPolicyDelegate == null)) {
                this.onBeginDeleteGroupPolicyDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate(this.OnBeginDeleteGroupPolicy);
            }
            if ((this.onEndDeleteGroupPolicyDelegate == null)) {
                this.onEndDeleteGroupPolicyDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate(this.OnEndDeleteGroupPolicy);
            }
            if ((this.onDeleteGroupPolicyCompletedDelegate == null)) {
                this.onDeleteGroupPolicyCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteGroupPolicyCompleted);
            }
            // Order username, password, name, matching OnBeginDeleteGroupPolicy.
            base.InvokeAsync(this.onBeginDeleteGroupPolicyDelegate, new object[] {
                        username,
                        password,
                        name}, this.onEndDeleteGroupPolicyDelegate, this.onDeleteGroupPolicyCompletedDelegate, userState);
        }

        /// <summary>
        /// Returns a typed GroupPolicyValue instead of XML or bytes. The channel deserializes it,
        /// so this method only forwards the call.
        /// </summary>
        public RalleZa.Types.GroupPolicyValue GetGroupPolicyValue(string username, string password, string name) {
            return base.Channel.GetGroupPolicyValue(username, password, name);
        }

        /// <summary>
        /// Begin half of the typed lookup, forwarded to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetGroupPolicyValue(string username, string password, string name, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetGroupPolicyValue(username, password, name, callback, asyncState);
        }

        /// <summary>
        /// Delivers the GroupPolicyValue the channel built for the call started by
        /// BeginGetGroupPolicyValue.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RalleZa.Types.GroupPolicyValue EndGetGroupPolicyValue(System.IAsyncResult result) {
            return base.Channel.EndGetGroupPolicyValue(result);
        }

        /// <summary>
        /// Indices 0 to 2 hold username, password and name, as written by GetGroupPolicyValueAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetGroupPolicyValue(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string name = ((string)(inValues[2]));
            return this.BeginGetGroupPolicyValue(username, password, name, callback, asyncState);
        }
        
        /// <summary>
        /// Stores the typed value, or null, as the only element of Results.
        /// </summary>
        private object[] OnEndGetGroupPolicyValue(System.IAsyncResult result) {
            RalleZa.Types.GroupPolicyValue retVal = this.EndGetGroupPolicyValue(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Typed completion for the value lookup.
        /// </summary>
        private void OnGetGroupPolicyValueCompleted(object state) {
            if ((this.GetGroupPolicyValueCompleted != null)) {
                System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.GetGroupPolicyValueCompleted(this, new GetGroupPolicyValueCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Null-userState overload.
        /// </summary>
        public void GetGroupPolicyValueAsync(string username, string password, string name) {
            this.GetGroupPolicyValueAsync(username, password, name, null);
        }

        /// <summary>
        /// Lazy setup of the GetGroupPolicyValue delegates, then InvokeAsync.
        /// </summary>
        public void GetGroupPolicyValueAsync(string username, string password, string name, object userState) {
            if ((this.onBeginGetGroupPolicyValueDelegate == null)) {
                this.onBeginGetGroupPolicyValueDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate(this.OnBeginGetGroupPolicyValue);
            }
            if ((this.onEndGetGroupPolicyValueDelegate == null)) {
                this.onEndGetGroupPolicyValueDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate(this.OnEndGetGroupPolicyValue);
            }
            if ((this.onGetGroupPolicyValueCompletedDelegate == null)) {
                this.onGetGroupPolicyValueCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetGroupPolicyValueCompleted);
            }
            base.InvokeAsync(this.onBeginGetGroupPolicyValueDelegate, new object[] {
                        username,
                        password,
                        name}, this.onEndGetGroupPolicyValueDelegate, this.onGetGroupPolicyValueCompletedDelegate, userState);
        }

        /// <summary>
        /// Looks up a value by computerIdentifier instead of a policy name; the third argument slot
        /// carries that identifier.
        /// </summary>
        public RalleZa.Types.GroupPolicyValue GetGroupPolicyValueForComputer(string username, string password, string computerIdentifier) {
            return base.Channel.GetGroupPolicyValueForComputer(username, password, computerIdentifier);
        }

        /// <summary>
        /// Forwards the per-computer lookup to the channel's begin method.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetGroupPolicyValueForComputer(string username, string password, string computerIdentifier, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetGroupPolicyValueForComputer(username, password, computerIdentifier, callback, asyncState);
        }

        /// <summary>
        /// Typed result of the per-computer lookup.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RalleZa.Types.GroupPolicyValue EndGetGroupPolicyValueForComputer(System.IAsyncResult result) {
            return base.Channel.EndGetGroupPolicyValueForComputer(result);
        }

        /// <summary>
        /// Index 2 here is computerIdentifier. Only convention ties these positions to
        /// GetGroupPolicyValueForComputerAsync, so both must change together.
        /// </summary>
        private System.IAsyncResult OnBeginGetGroupPolicyValueForComputer(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            return this.BeginGetGroupPolicyValueForComputer(username, password, computerIdentifier, callback, asyncState);
        }
        
        /// <summary>
        /// One-item Results array holding the typed value.
        /// </summary>
        private object[] OnEndGetGroupPolicyValueForComputer(System.IAsyncResult result) {
            RalleZa.Types.GroupPolicyValue retVal = this.EndGetGroupPolicyValueForComputer(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetGroupPolicyValueForComputerCompleted when there are subscribers; otherwise the
        /// result is discarded.
        /// </summary>
        private void OnGetGroupPolicyValueForComputerCompleted(object state) {
            if ((this.GetGroupPolicyValueForComputerCompleted != null)) {
                System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.GetGroupPolicyValueForComputerCompleted(this, new GetGroupPolicyValueForComputerCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Null-userState overload.
        /// </summary>
        public void GetGroupPolicyValueForComputerAsync(string username, string password, string computerIdentifier) {
            this.GetGroupPolicyValueForComputerAsync(username, password, computerIdentifier, null);
        }

        /// <summary>
        /// Creates the per-computer delegates on first use, then starts the call.
        /// </summary>
        public void GetGroupPolicyValueForComputerAsync(string username, string password, string computerIdentifier, object userState) {
            if ((this.onBeginGetGroupPolicyValueForComputerDelegate == null)) {
                this.onBeginGetGroupPolicyValueForComputerDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate(this.OnBeginGetGroupPolicyValueForComputer);
            }
            if ((this.onEndGetGroupPolicyValueForComputerDelegate == null)) {
                this.onEndGetGroupPolicyValueForComputerDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate(this.OnEndGetGroupPolicyValueForComputer);
            }
            if ((this.onGetGroupPolicyValueForComputerCompletedDelegate == null)) {
                this.onGetGroupPolicyValueForComputerCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetGroupPolicyValueForComputerCompleted);
            }
            // Order username, password, computerIdentifier.
            base.InvokeAsync(this.onBeginGetGroupPolicyValueForComputerDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier}, this.onEndGetGroupPolicyValueForComputerDelegate, this.onGetGroupPolicyValueForComputerCompletedDelegate, userState);
        }

        /// <summary>
        /// Adds a fourth string, serialNumber, after computerIdentifier. Both reach the service in
        /// that order and return a GroupPolicyProfilesValue.
        /// </summary>
        public RalleZa.Types.GroupPolicies.GroupPolicyProfilesValue GetGroupPolicyProfilesForComputer(string username, string password, string computerIdentifier, string serialNumber) {
            return base.Channel.GetGroupPolicyProfilesForComputer(username, password, computerIdentifier, serialNumber);
        }

        /// <summary>
        /// Begin form of the profiles lookup, with four payload arguments.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetGroupPolicyProfilesForComputer(string username, string password, string computerIdentifier, string serialNumber, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetGroupPolicyProfilesForComputer(username, password, computerIdentifier, serialNumber, callback, asyncState);
        }

        /// <summary>
        /// Profiles result of the call started by BeginGetGroupPolicyProfilesForComputer.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RalleZa.Types.GroupPolicies.GroupPolicyProfilesValue EndGetGroupPolicyProfilesForComputer(System.IAsyncResult result) {
            return base.Channel.EndGetGroupPolicyProfilesForComputer(result);
        }

        /// <summary>
        /// Index 2 is computerIdentifier and index 3 is serialNumber. Both are strings, so swapping
        /// them in the Async method would go unnoticed at the cast.
        /// </summary>
        private System.IAsyncResult OnBeginGetGroupPolicyProfilesForComputer(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            string serialNumber = ((string)(inValues[3]));
            return this.BeginGetGroupPolicyProfilesForComputer(username, password, computerIdentifier, serialNumber, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the profiles value as element 0 of Results.
        /// </summary>
        private object[] OnEndGetGroupPolicyProfilesForComputer(System.IAsyncResult result) {
            RalleZa.Types.GroupPolicies.GroupPolicyProfilesValue retVal = this.EndGetGroupPolicyProfilesForComputer(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Typed completion for the profiles lookup.
        /// </summary>
        private void OnGetGroupPolicyProfilesForComputerCompleted(object state) {
            if ((this.GetGroupPolicyProfilesForComputerCompleted != null)) {
                System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.GetGroupPolicyProfilesForComputerCompleted(this, new GetGroupPolicyProfilesForComputerCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Null-userState overload.
        /// </summary>
        public void GetGroupPolicyProfilesForComputerAsync(string username, string password, string computerIdentifier, string serialNumber) {
            this.GetGroupPolicyProfilesForComputerAsync(username, password, computerIdentifier, serialNumber, null);
        }

        /// <summary>
        /// Lazy delegate setup for the profiles lookup, then InvokeAsync.
        /// </summary>
        public void GetGroupPolicyProfilesForComputerAsync(string username, string password, string computerIdentifier, string serialNumber, object userState) {
            if ((this.onBeginGetGroupPolicyProfilesForComputerDelegate == null)) {
                this.onBeginGetGroupPolicyProfilesForComputerDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate(this.OnBeginGetGroupPolicyProfilesForComputer);
            }
            if ((this.onEndGetGroupPolicyProfilesForComputerDelegate == null)) {
                this.onEndGetGroupPolicyProfilesForComputerDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate(this.OnEndGetGroupPolicyProfilesForComputer);
            }
            if ((this.onGetGroupPolicyProfilesForComputerCompletedDelegate == null)) {
                this.onGetGroupPolicyProfilesForComputerCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetGroupPolicyProfilesForComputerCompleted);
            }
            // Four elements in the order username, password, computerIdentifier, serialNumber.
            base.InvokeAsync(this.onBeginGetGroupPolicyProfilesForComputerDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        serialNumber}, this.onEndGetGroupPolicyProfilesForComputerDelegate, this.onGetGroupPolicyProfilesForComputerCompletedDelegate, userState);
        }

        /// <summary>
        /// Same arguments as the profiles lookup, but returns a GroupPolicyProfilesAdaptedValue.
        /// The two are separate service operations.
        /// </summary>
        public RalleZa.Types.GroupPolicies.GroupPolicyProfilesAdaptedValue GetGroupPolicyProfilesAdaptedForComputer(string username, string password, string computerIdentifier, string serialNumber) {
            return base.Channel.GetGroupPolicyProfilesAdaptedForComputer(username, password, computerIdentifier, serialNumber);
        }

        /// <summary>
        /// Begin form of the adapted-profiles lookup.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetGroupPolicyProfilesAdaptedForComputer(string username, string password, string computerIdentifier, string serialNumber, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetGroupPolicyProfilesAdaptedForComputer(username, password, computerIdentifier, serialNumber, callback, asyncState);
        }

        /// <summary>
        /// Adapted-profiles result, passed through from the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RalleZa.Types.GroupPolicies.GroupPolicyProfilesAdaptedValue EndGetGroupPolicyProfilesAdaptedForComputer(System.IAsyncResult result) {
            return base.Channel.EndGetGroupPolicyProfilesAdaptedForComputer(result);
        }

        /// <summary>
        /// Same four-slot layout as OnBeginGetGroupPolicyProfilesForComputer; only the target Begin
        /// method differs.
        /// </summary>
        private System.IAsyncResult OnBeginGetGroupPolicyProfilesAdaptedForComputer(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            string serialNumber = ((string)(inValues[3]));
            return this.BeginGetGroupPolicyProfilesAdaptedForComputer(username, password, computerIdentifier, serialNumber, callback, asyncState);
        }
        
        /// <summary>
        /// Single-element Results array holding the adapted value.
        /// </summary>
        private object[] OnEndGetGroupPolicyProfilesAdaptedForComputer(System.IAsyncResult result) {
            RalleZa.Types.GroupPolicies.GroupPolicyProfilesAdaptedValue retVal = this.EndGetGroupPolicyProfilesAdaptedForComputer(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Silent when GetGroupPolicyProfilesAdaptedForComputerCompleted has no handlers.
        /// </summary>
        private void OnGetGroupPolicyProfilesAdaptedForComputerCompleted(object state) {
            if ((this.GetGroupPolicyProfilesAdaptedForComputerCompleted != null)) {
                System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.GetGroupPolicyProfilesAdaptedForComputerCompleted(this, new GetGroupPolicyProfilesAdaptedForComputerCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Null-userState overload.
        /// </summary>
        public void GetGroupPolicyProfilesAdaptedForComputerAsync(string username, string password, string computerIdentifier, string serialNumber) {
            this.GetGroupPolicyProfilesAdaptedForComputerAsync(username, password, computerIdentifier, serialNumber, null);
        }

        /// <summary>
        /// Builds the adapted-profiles delegates once per client, then starts the call.
        /// </summary>
        public void GetGroupPolicyProfilesAdaptedForComputerAsync(string username, string password, string computerIdentifier, string serialNumber, object userState) {
            if ((this.onBeginGetGroupPolicyProfilesAdaptedForComputerDelegate == null)) {
                this.onBeginGetGroupPolicyProfilesAdaptedForComputerDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate(this.OnBeginGetGroupPolicyProfilesAdaptedForComputer);
            }
            if ((this.onEndGetGroupPolicyProfilesAdaptedForComputerDelegate == null)) {
                this.onEndGetGroupPolicyProfilesAdaptedForComputerDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate(this.OnEndGetGroupPolicyProfilesAdaptedForComputer);
            }
            if ((this.onGetGroupPolicyProfilesAdaptedForComputerCompletedDelegate == null)) {
                this.onGetGroupPolicyProfilesAdaptedForComputerCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetGroupPolicyProfilesAdaptedForComputerCompleted);
            }
            // Layout username, password, computerIdentifier, serialNumber, matching the unpacking
            // in OnBeginGetGroupPolicyProfilesAdaptedForComputer.
            base.InvokeAsync(this.onBeginGetGroupPolicyProfilesAdaptedForComputerDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        serialNumber}, this.onEndGetGroupPolicyProfilesAdaptedForComputerDelegate, this.onGetGroupPolicyProfilesAdaptedForComputerCompletedDelegate, userState);
        }

        /// <summary>
        /// Returns a GroupPolicyAgentResponse object rather than a byte array, taking the same four
        /// arguments as the other per-computer lookups.
        /// </summary>
        public RalleZa.Types.GroupPolicies.GroupPolicyAgentResponse GetGroupPolicyBytesByIdentifier(string username, string password, string computerIdentifier, string serialNumber) {
            return base.Channel.GetGroupPolicyBytesByIdentifier(username, password, computerIdentifier, serialNumber);
        }

        /// <summary>
        /// Begin form of the identifier-based lookup, forwarded to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetGroupPolicyBytesByIdentifier(string username, string password, string computerIdentifier, string serialNumber, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetGroupPolicyBytesByIdentifier(username, password, computerIdentifier, serialNumber, callback, asyncState);
        }

        /// <summary>
        /// Agent response for the call started by BeginGetGroupPolicyBytesByIdentifier.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RalleZa.Types.GroupPolicies.GroupPolicyAgentResponse EndGetGroupPolicyBytesByIdentifier(System.IAsyncResult result) {
            return base.Channel.EndGetGroupPolicyBytesByIdentifier(result);
        }

        /// <summary>
        /// Unpacks username, password, computerIdentifier and serialNumber from indices 0 to 3, the
        /// same layout as the profiles lookups.
        /// </summary>
        private System.IAsyncResult OnBeginGetGroupPolicyBytesByIdentifier(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            string serialNumber = ((string)(inValues[3]));
            return this.BeginGetGroupPolicyBytesByIdentifier(username, password, computerIdentifier, serialNumber, callback, asyncState);
        }
    }
}

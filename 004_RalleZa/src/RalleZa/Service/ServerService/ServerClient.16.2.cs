/*
 * Wraps the remote IServer contract so callers can reach it in three ways: a blocking call, a
 * Begin/End pair on the underlying channel, and an event-based XAsync call with an XCompleted
 * event. Each event-based call goes through the same pipeline: XAsync lazily creates three
 * delegates and hands them to ClientBase.InvokeAsync with the arguments packed in an object array.
 * OnBeginX unpacks that array by position and starts the channel call. OnEndX wraps the reply in a
 * one-element array, and OnXCompleted raises the typed event. The positional packing in XAsync and
 * the unpacking in OnBeginX must stay in step for every operation.
 */
namespace RalleZa.Service.ServerService {
    public partial class ServerClient : System.ServiceModel.ClientBase<IServer>, IServer {

        /// <summary>
        /// Runs as the SendOrPostCallback that InvokeAsync posts through the operation's captured
        /// context, so handlers run on the context that called GetRegisteredMobileDevicesAsync
        /// rather than on the I/O thread.
        /// </summary>
        private void OnGetRegisteredMobileDevicesCompleted(object state) {
            // With no subscriber the reply, including any error, is dropped without trace;
            // subscribe before calling the Async method or the result is lost.
            if ((this.GetRegisteredMobileDevicesCompleted != null)) {
                // The state object is always the InvokeAsyncCompletedEventArgs built by
                // ClientBase, so this cast only fails if the callback is wired to something other
                // than InvokeAsync.
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                // Results, Error, Cancelled and UserState are copied into a typed args object;
                // when the End step failed, the failure reaches handlers here through Error
                // instead of being thrown to the caller.
                this.GetRegisteredMobileDevicesCompleted(this, new GetRegisteredMobileDevicesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState, so handlers cannot tell overlapping calls of this operation
        /// apart; use the overload with userState when several may be in flight.
        /// </summary>
        public void GetRegisteredMobileDevicesAsync(string username, string password) {
            this.GetRegisteredMobileDevicesAsync(username, password, null);
        }
        
        /// <summary>
        /// Returns at once; the outcome arrives only through GetRegisteredMobileDevicesCompleted.
        /// </summary>
        public void GetRegisteredMobileDevicesAsync(string username, string password, object userState) {
            // The begin, end and completion delegates are created on the first call and kept in
            // fields, so later calls reuse the same instances instead of allocating new ones.
            if ((this.onBeginGetRegisteredMobileDevicesDelegate == null)) {
                this.onBeginGetRegisteredMobileDevicesDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginGetRegisteredMobileDevices);
            }
            if ((this.onEndGetRegisteredMobileDevicesDelegate == null)) {
                this.onEndGetRegisteredMobileDevicesDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndGetRegisteredMobileDevices);
            }
            if ((this.onGetRegisteredMobileDevicesCompletedDelegate == null)) {
                this.onGetRegisteredMobileDevicesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetRegisteredMobileDevicesCompleted);
            }
            // Two arguments are packed here, username at index 0 and password at index 1, matching
            // the indexes OnBeginGetRegisteredMobileDevices reads; userState travels beside them
            // and comes back unchanged in the completed event.
            base.InvokeAsync(this.onBeginGetRegisteredMobileDevicesDelegate, new object[] {
                        username,
                        password}, this.onEndGetRegisteredMobileDevicesDelegate, this.onGetRegisteredMobileDevicesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocks the calling thread until the service replies; channel and service exceptions
        /// propagate straight to the caller.
        /// </summary>
        public bool BlockUnblockMobileDevice(string username, string password, string mobileDeviceIdentifier, bool block) {
            return base.Channel.BlockUnblockMobileDevice(username, password, mobileDeviceIdentifier, block);
        }
        
        /// <summary>
        /// EditorBrowsable Advanced hides this from the default member list in the IDE, steering
        /// callers to the blocking or event-based forms; it remains callable.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginBlockUnblockMobileDevice(string username, string password, string mobileDeviceIdentifier, bool block, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginBlockUnblockMobileDevice(username, password, mobileDeviceIdentifier, block, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndBlockUnblockMobileDevice(System.IAsyncResult result) {
            return base.Channel.EndBlockUnblockMobileDevice(result);
        }
        
        /// <summary>
        /// inValues is the array built in BlockUnblockMobileDeviceAsync and is read strictly by
        /// position: 0 username, 1 password, 2 mobileDeviceIdentifier, 3 block.
        /// </summary>
        private System.IAsyncResult OnBeginBlockUnblockMobileDevice(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string mobileDeviceIdentifier = ((string)(inValues[2]));
            // Unboxing index 3 to bool requires a boxed bool there; a value of any other type
            // throws InvalidCastException before the call is sent.
            bool block = ((bool)(inValues[3]));
            return this.BeginBlockUnblockMobileDevice(username, password, mobileDeviceIdentifier, block, callback, asyncState);
        }
        
        /// <summary>
        /// InvokeAsync expects the reply as an object array, so the single bool is boxed into a
        /// one-element array, for example { true }.
        /// </summary>
        private object[] OnEndBlockUnblockMobileDevice(System.IAsyncResult result) {
            bool retVal = this.EndBlockUnblockMobileDevice(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Same completion path as the other operations: the event is raised only when it has
        /// subscribers, on the context captured by InvokeAsync.
        /// </summary>
        private void OnBlockUnblockMobileDeviceCompleted(object state) {
            if ((this.BlockUnblockMobileDeviceCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.BlockUnblockMobileDeviceCompleted(this, new BlockUnblockMobileDeviceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Delegates with userState null; handlers then receive null as UserState.
        /// </summary>
        public void BlockUnblockMobileDeviceAsync(string username, string password, string mobileDeviceIdentifier, bool block) {
            this.BlockUnblockMobileDeviceAsync(username, password, mobileDeviceIdentifier, block, null);
        }
        
        /// <summary>
        /// Lazily builds and caches the three delegates for this operation, then queues the call;
        /// the method returns before any network work completes.
        /// </summary>
        public void BlockUnblockMobileDeviceAsync(string username, string password, string mobileDeviceIdentifier, bool block, object userState) {
            if ((this.onBeginBlockUnblockMobileDeviceDelegate == null)) {
                this.onBeginBlockUnblockMobileDeviceDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginBlockUnblockMobileDevice);
            }
            if ((this.onEndBlockUnblockMobileDeviceDelegate == null)) {
                this.onEndBlockUnblockMobileDeviceDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndBlockUnblockMobileDevice);
            }
            if ((this.onBlockUnblockMobileDeviceCompletedDelegate == null)) {
                this.onBlockUnblockMobileDeviceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnBlockUnblockMobileDeviceCompleted);
            }
            // Four values are packed in the order OnBeginBlockUnblockMobileDevice reads them;
            // block is boxed here and unboxed there.
            base.InvokeAsync(this.onBeginBlockUnblockMobileDeviceDelegate, new object[] {
                        username,
                        password,
                        mobileDeviceIdentifier,
                        block}, this.onEndBlockUnblockMobileDeviceDelegate, this.onBlockUnblockMobileDeviceCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Synchronous form; the bool comes back from the service unchanged and its meaning is
        /// decided there.
        /// </summary>
        public bool DeleteMobileDevice(string username, string password, string mobileDeviceIdentifier) {
            return base.Channel.DeleteMobileDevice(username, password, mobileDeviceIdentifier);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDeleteMobileDevice(string username, string password, string mobileDeviceIdentifier, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteMobileDevice(username, password, mobileDeviceIdentifier, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndDeleteMobileDevice(System.IAsyncResult result) {
            return base.Channel.EndDeleteMobileDevice(result);
        }
        
        /// <summary>
        /// Reads three strings by index; because all three are strings, swapping two positions
        /// would cast without error and silently send the wrong value.
        /// </summary>
        private System.IAsyncResult OnBeginDeleteMobileDevice(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string mobileDeviceIdentifier = ((string)(inValues[2]));
            return this.BeginDeleteMobileDevice(username, password, mobileDeviceIdentifier, callback, asyncState);
        }
        
        /// <summary>
        /// The reply is boxed into a one-element array, which InvokeAsync stores as the Results
        /// handed to OnDeleteMobileDeviceCompleted.
        /// </summary>
        private object[] OnEndDeleteMobileDevice(System.IAsyncResult result) {
            bool retVal = this.EndDeleteMobileDevice(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Builds DeleteMobileDeviceCompletedEventArgs from the shared
        /// InvokeAsyncCompletedEventArgs; handlers should check Error and Cancelled before reading
        /// the result.
        /// </summary>
        private void OnDeleteMobileDeviceCompleted(object state) {
            if ((this.DeleteMobileDeviceCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.DeleteMobileDeviceCompleted(this, new DeleteMobileDeviceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload that passes a null userState to the full form.
        /// </summary>
        public void DeleteMobileDeviceAsync(string username, string password, string mobileDeviceIdentifier) {
            this.DeleteMobileDeviceAsync(username, password, mobileDeviceIdentifier, null);
        }
        
        /// <summary>
        /// The same lazy-delegate pattern as the other Async methods, using this operation's three
        /// cached fields.
        /// </summary>
        public void DeleteMobileDeviceAsync(string username, string password, string mobileDeviceIdentifier, object userState) {
            if ((this.onBeginDeleteMobileDeviceDelegate == null)) {
                this.onBeginDeleteMobileDeviceDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginDeleteMobileDevice);
            }
            if ((this.onEndDeleteMobileDeviceDelegate == null)) {
                this.onEndDeleteMobileDeviceDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndDeleteMobileDevice);
            }
            if ((this.onDeleteMobileDeviceCompletedDelegate == null)) {
                this.onDeleteMobileDeviceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteMobileDeviceCompleted);
            }
            // Packs username, password and mobileDeviceIdentifier at indexes 0, 1 and 2 to match
            // OnBeginDeleteMobileDevice.
            base.InvokeAsync(this.onBeginDeleteMobileDeviceDelegate, new object[] {
                        username,
                        password,
                        mobileDeviceIdentifier}, this.onEndDeleteMobileDeviceDelegate, this.onDeleteMobileDeviceCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Returns the policy object deserialized from the service reply; whether it can be null is
        /// up to the service.
        /// </summary>
        public RalleZa.Types.MobileDeviceAccessPolicy GetMobileDeviceAccessPolicy(string username, string password, string mobileDeviceIdentifier) {
            return base.Channel.GetMobileDeviceAccessPolicy(username, password, mobileDeviceIdentifier);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetMobileDeviceAccessPolicy(string username, string password, string mobileDeviceIdentifier, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetMobileDeviceAccessPolicy(username, password, mobileDeviceIdentifier, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RalleZa.Types.MobileDeviceAccessPolicy EndGetMobileDeviceAccessPolicy(System.IAsyncResult result) {
            return base.Channel.EndGetMobileDeviceAccessPolicy(result);
        }
        
        /// <summary>
        /// Unpacks three strings from the array built in GetMobileDeviceAccessPolicyAsync; the
        /// order is username, password, mobileDeviceIdentifier.
        /// </summary>
        private System.IAsyncResult OnBeginGetMobileDeviceAccessPolicy(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string mobileDeviceIdentifier = ((string)(inValues[2]));
            return this.BeginGetMobileDeviceAccessPolicy(username, password, mobileDeviceIdentifier, callback, asyncState);
        }
        
        /// <summary>
        /// Unlike the bool operations, the boxed element here is a MobileDeviceAccessPolicy
        /// reference, stored as is in the one-element array.
        /// </summary>
        private object[] OnEndGetMobileDeviceAccessPolicy(System.IAsyncResult result) {
            RalleZa.Types.MobileDeviceAccessPolicy retVal = this.EndGetMobileDeviceAccessPolicy(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises the typed event only when someone subscribed; on the I/O path a fault surfaces in
        /// e.Error rather than as an exception.
        /// </summary>
        private void OnGetMobileDeviceAccessPolicyCompleted(object state) {
            if ((this.GetMobileDeviceAccessPolicyCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.GetMobileDeviceAccessPolicyCompleted(this, new GetMobileDeviceAccessPolicyCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetMobileDeviceAccessPolicyAsync(string username, string password, string mobileDeviceIdentifier) {
            this.GetMobileDeviceAccessPolicyAsync(username, password, mobileDeviceIdentifier, null);
        }
        
        /// <summary>
        /// Returns immediately; the policy arrives later through
        /// GetMobileDeviceAccessPolicyCompleted with the supplied userState.
        /// </summary>
        public void GetMobileDeviceAccessPolicyAsync(string username, string password, string mobileDeviceIdentifier, object userState) {
            if ((this.onBeginGetMobileDeviceAccessPolicyDelegate == null)) {
                this.onBeginGetMobileDeviceAccessPolicyDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginGetMobileDeviceAccessPolicy);
            }
            if ((this.onEndGetMobileDeviceAccessPolicyDelegate == null)) {
                this.onEndGetMobileDeviceAccessPolicyDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndGetMobileDeviceAccessPolicy);
            }
            if ((this.onGetMobileDeviceAccessPolicyCompletedDelegate == null)) {
                this.onGetMobileDeviceAccessPolicyCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetMobileDeviceAccessPolicyCompleted);
            }
            // Index positions here must match OnBeginGetMobileDeviceAccessPolicy; adding a
            // parameter means updating both methods together.
            base.InvokeAsync(this.onBeginGetMobileDeviceAccessPolicyDelegate, new object[] {
                        username,
                        password,
                        mobileDeviceIdentifier}, this.onEndGetMobileDeviceAccessPolicyDelegate, this.onGetMobileDeviceAccessPolicyCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends the whole policy object in one call and returns the service's bool reply.
        /// </summary>
        public bool SetMobileDeviceAccessPolicy(string username, string password, RalleZa.Types.MobileDeviceAccessPolicy mobileDevicePolicy) {
            return base.Channel.SetMobileDeviceAccessPolicy(username, password, mobileDevicePolicy);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetMobileDeviceAccessPolicy(string username, string password, RalleZa.Types.MobileDeviceAccessPolicy mobileDevicePolicy, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetMobileDeviceAccessPolicy(username, password, mobileDevicePolicy, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndSetMobileDeviceAccessPolicy(System.IAsyncResult result) {
            return base.Channel.EndSetMobileDeviceAccessPolicy(result);
        }
        
        /// <summary>
        /// Index 2 holds a MobileDeviceAccessPolicy rather than a string, so a wrongly ordered
        /// array fails here with InvalidCastException instead of sending bad data.
        /// </summary>
        private System.IAsyncResult OnBeginSetMobileDeviceAccessPolicy(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            RalleZa.Types.MobileDeviceAccessPolicy mobileDevicePolicy = ((RalleZa.Types.MobileDeviceAccessPolicy)(inValues[2]));
            return this.BeginSetMobileDeviceAccessPolicy(username, password, mobileDevicePolicy, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the bool reply in a one-element array for InvokeAsync.
        /// </summary>
        private object[] OnEndSetMobileDeviceAccessPolicy(System.IAsyncResult result) {
            bool retVal = this.EndSetMobileDeviceAccessPolicy(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Same raise-if-subscribed completion step, with
        /// SetMobileDeviceAccessPolicyCompletedEventArgs as the typed wrapper.
        /// </summary>
        private void OnSetMobileDeviceAccessPolicyCompleted(object state) {
            if ((this.SetMobileDeviceAccessPolicyCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetMobileDeviceAccessPolicyCompleted(this, new SetMobileDeviceAccessPolicyCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards to the userState overload with null.
        /// </summary>
        public void SetMobileDeviceAccessPolicyAsync(string username, string password, RalleZa.Types.MobileDeviceAccessPolicy mobileDevicePolicy) {
            this.SetMobileDeviceAccessPolicyAsync(username, password, mobileDevicePolicy, null);
        }
        
        /// <summary>
        /// Creates the begin, end and completion delegates for this operation on first use and
        /// queues the call through InvokeAsync.
        /// </summary>
        public void SetMobileDeviceAccessPolicyAsync(string username, string password, RalleZa.Types.MobileDeviceAccessPolicy mobileDevicePolicy, object userState) {
            if ((this.onBeginSetMobileDeviceAccessPolicyDelegate == null)) {
                this.onBeginSetMobileDeviceAccessPolicyDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetMobileDeviceAccessPolicy);
            }
            if ((this.onEndSetMobileDeviceAccessPolicyDelegate == null)) {
                this.onEndSetMobileDeviceAccessPolicyDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetMobileDeviceAccessPolicy);
            }
            if ((this.onSetMobileDeviceAccessPolicyCompletedDelegate == null)) {
                this.onSetMobileDeviceAccessPolicyCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetMobileDeviceAccessPolicyCompleted);
            }
            // The policy reference goes into the array as is and is read back at index 2 by
            // OnBeginSetMobileDeviceAccessPolicy.
            base.InvokeAsync(this.onBeginSetMobileDeviceAccessPolicyDelegate, new object[] {
                        username,
                        password,
                        mobileDevicePolicy}, this.onEndSetMobileDeviceAccessPolicyDelegate, this.onSetMobileDeviceAccessPolicyCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Returns an array of ComputerInformation from the service; an empty or null array is
        /// passed back unchanged.
        /// </summary>
        public RalleZa.Types.ComputerInformation[] GetRegisteredComputersAccountOnly(string username, string password) {
            return base.Channel.GetRegisteredComputersAccountOnly(username, password);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetRegisteredComputersAccountOnly(string username, string password, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetRegisteredComputersAccountOnly(username, password, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RalleZa.Types.ComputerInformation[] EndGetRegisteredComputersAccountOnly(System.IAsyncResult result) {
            return base.Channel.EndGetRegisteredComputersAccountOnly(result);
        }
        
        /// <summary>
        /// Reads only two indexes, username and password, since this operation takes no identifier.
        /// </summary>
        private System.IAsyncResult OnBeginGetRegisteredComputersAccountOnly(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            return this.BeginGetRegisteredComputersAccountOnly(username, password, callback, asyncState);
        }
        
        /// <summary>
        /// The whole array becomes the single element of the result array, so Results holds one
        /// entry that is itself an array, not one entry per computer.
        /// </summary>
        private object[] OnEndGetRegisteredComputersAccountOnly(System.IAsyncResult result) {
            RalleZa.Types.ComputerInformation[] retVal = this.EndGetRegisteredComputersAccountOnly(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Uses GetRegisteredComputersAccountOnlyCompletedEventArgs, distinct from the args type of
        /// GetRegisteredComputers, so each operation has its own handlers.
        /// </summary>
        private void OnGetRegisteredComputersAccountOnlyCompleted(object state) {
            if ((this.GetRegisteredComputersAccountOnlyCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.GetRegisteredComputersAccountOnlyCompleted(this, new GetRegisteredComputersAccountOnlyCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetRegisteredComputersAccountOnlyAsync(string username, string password) {
            this.GetRegisteredComputersAccountOnlyAsync(username, password, null);
        }
        
        /// <summary>
        /// Each operation keeps separate cached delegates, so this call and
        /// GetRegisteredComputersAsync can run at the same time without sharing callbacks.
        /// </summary>
        public void GetRegisteredComputersAccountOnlyAsync(string username, string password, object userState) {
            if ((this.onBeginGetRegisteredComputersAccountOnlyDelegate == null)) {
                this.onBeginGetRegisteredComputersAccountOnlyDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginGetRegisteredComputersAccountOnly);
            }
            if ((this.onEndGetRegisteredComputersAccountOnlyDelegate == null)) {
                this.onEndGetRegisteredComputersAccountOnlyDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndGetRegisteredComputersAccountOnly);
            }
            if ((this.onGetRegisteredComputersAccountOnlyCompletedDelegate == null)) {
                this.onGetRegisteredComputersAccountOnlyCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetRegisteredComputersAccountOnlyCompleted);
            }
            base.InvokeAsync(this.onBeginGetRegisteredComputersAccountOnlyDelegate, new object[] {
                        username,
                        password}, this.onEndGetRegisteredComputersAccountOnlyDelegate, this.onGetRegisteredComputersAccountOnlyCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Same signature and return type as GetRegisteredComputersAccountOnly but maps to a
        /// separate contract operation; the difference lies in the service.
        /// </summary>
        public RalleZa.Types.ComputerInformation[] GetRegisteredComputers(string username, string password) {
            return base.Channel.GetRegisteredComputers(username, password);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetRegisteredComputers(string username, string password, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetRegisteredComputers(username, password, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RalleZa.Types.ComputerInformation[] EndGetRegisteredComputers(System.IAsyncResult result) {
            return base.Channel.EndGetRegisteredComputers(result);
        }
        
        /// <summary>
        /// Unpacks username and password from indexes 0 and 1.
        /// </summary>
        private System.IAsyncResult OnBeginGetRegisteredComputers(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            return this.BeginGetRegisteredComputers(username, password, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the returned array as the single element of Results, for example {
        /// ComputerInformation[3] } for three computers.
        /// </summary>
        private object[] OnEndGetRegisteredComputers(System.IAsyncResult result) {
            RalleZa.Types.ComputerInformation[] retVal = this.EndGetRegisteredComputers(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetRegisteredComputersCompleted on the captured context when it has subscribers.
        /// </summary>
        private void OnGetRegisteredComputersCompleted(object state) {
            if ((this.GetRegisteredComputersCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.GetRegisteredComputersCompleted(this, new GetRegisteredComputersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetRegisteredComputersAsync(string username, string password) {
            this.GetRegisteredComputersAsync(username, password, null);
        }
        
        /// <summary>
        /// Lazily creates and caches this operation's delegates, then queues the two-argument call.
        /// </summary>
        public void GetRegisteredComputersAsync(string username, string password, object userState) {
            if ((this.onBeginGetRegisteredComputersDelegate == null)) {
                this.onBeginGetRegisteredComputersDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginGetRegisteredComputers);
            }
            if ((this.onEndGetRegisteredComputersDelegate == null)) {
                this.onEndGetRegisteredComputersDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndGetRegisteredComputers);
            }
            if ((this.onGetRegisteredComputersCompletedDelegate == null)) {
                this.onGetRegisteredComputersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetRegisteredComputersCompleted);
            }
            base.InvokeAsync(this.onBeginGetRegisteredComputersDelegate, new object[] {
                        username,
                        password}, this.onEndGetRegisteredComputersDelegate, this.onGetRegisteredComputersCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Takes a confirmation code in addition to the identifier, unlike
        /// RemoveRegisteredComputer; the service decides how the code is checked.
        /// </summary>
        public bool CompletelyRemoveRegisteredComputer(string username, string password, string computerIdentifier, string confirmationCode) {
            return base.Channel.CompletelyRemoveRegisteredComputer(username, password, computerIdentifier, confirmationCode);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCompletelyRemoveRegisteredComputer(string username, string password, string computerIdentifier, string confirmationCode, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCompletelyRemoveRegisteredComputer(username, password, computerIdentifier, confirmationCode, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndCompletelyRemoveRegisteredComputer(System.IAsyncResult result) {
            return base.Channel.EndCompletelyRemoveRegisteredComputer(result);
        }
        
        /// <summary>
        /// Reads four strings by position: 0 username, 1 password, 2 computerIdentifier, 3
        /// confirmationCode.
        /// </summary>
        private System.IAsyncResult OnBeginCompletelyRemoveRegisteredComputer(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            // Since computerIdentifier and confirmationCode are both strings, a swapped order in
            // the packing array would pass the casts and reach the service with the values
            // exchanged.
            string confirmationCode = ((string)(inValues[3]));
            return this.BeginCompletelyRemoveRegisteredComputer(username, password, computerIdentifier, confirmationCode, callback, asyncState);
        }
        
        /// <summary>
        /// Boxes the bool reply into the one-element array InvokeAsync expects.
        /// </summary>
        private object[] OnEndCompletelyRemoveRegisteredComputer(System.IAsyncResult result) {
            bool retVal = this.EndCompletelyRemoveRegisteredComputer(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Delivers the outcome through CompletelyRemoveRegisteredComputerCompleted only if a
        /// handler is attached.
        /// </summary>
        private void OnCompletelyRemoveRegisteredComputerCompleted(object state) {
            if ((this.CompletelyRemoveRegisteredComputerCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.CompletelyRemoveRegisteredComputerCompleted(this, new CompletelyRemoveRegisteredComputerCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CompletelyRemoveRegisteredComputerAsync(string username, string password, string computerIdentifier, string confirmationCode) {
            this.CompletelyRemoveRegisteredComputerAsync(username, password, computerIdentifier, confirmationCode, null);
        }
        
        /// <summary>
        /// The usual pattern: cache three delegates on first use, then hand them and the packed
        /// arguments to InvokeAsync.
        /// </summary>
        public void CompletelyRemoveRegisteredComputerAsync(string username, string password, string computerIdentifier, string confirmationCode, object userState) {
            if ((this.onBeginCompletelyRemoveRegisteredComputerDelegate == null)) {
                this.onBeginCompletelyRemoveRegisteredComputerDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginCompletelyRemoveRegisteredComputer);
            }
            if ((this.onEndCompletelyRemoveRegisteredComputerDelegate == null)) {
                this.onEndCompletelyRemoveRegisteredComputerDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndCompletelyRemoveRegisteredComputer);
            }
            if ((this.onCompletelyRemoveRegisteredComputerCompletedDelegate == null)) {
                this.onCompletelyRemoveRegisteredComputerCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCompletelyRemoveRegisteredComputerCompleted);
            }
            // Argument order here must stay identical to the indexes read in
            // OnBeginCompletelyRemoveRegisteredComputer.
            base.InvokeAsync(this.onBeginCompletelyRemoveRegisteredComputerDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        confirmationCode}, this.onEndCompletelyRemoveRegisteredComputerDelegate, this.onCompletelyRemoveRegisteredComputerCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Three-argument removal; the blocking call returns the service's bool and throws on
        /// channel or service faults.
        /// </summary>
        public bool RemoveRegisteredComputer(string username, string password, string computerIdentifier) {
            return base.Channel.RemoveRegisteredComputer(username, password, computerIdentifier);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRemoveRegisteredComputer(string username, string password, string computerIdentifier, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRemoveRegisteredComputer(username, password, computerIdentifier, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndRemoveRegisteredComputer(System.IAsyncResult result) {
            return base.Channel.EndRemoveRegisteredComputer(result);
        }
        
        /// <summary>
        /// Unpacks username, password and computerIdentifier from indexes 0 to 2.
        /// </summary>
        private System.IAsyncResult OnBeginRemoveRegisteredComputer(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            return this.BeginRemoveRegisteredComputer(username, password, computerIdentifier, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the bool reply for InvokeAsync.
        /// </summary>
        private object[] OnEndRemoveRegisteredComputer(System.IAsyncResult result) {
            bool retVal = this.EndRemoveRegisteredComputer(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises RemoveRegisteredComputerCompleted with the shared completion data when
        /// subscribed.
        /// </summary>
        private void OnRemoveRegisteredComputerCompleted(object state) {
            if ((this.RemoveRegisteredComputerCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.RemoveRegisteredComputerCompleted(this, new RemoveRegisteredComputerCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RemoveRegisteredComputerAsync(string username, string password, string computerIdentifier) {
            this.RemoveRegisteredComputerAsync(username, password, computerIdentifier, null);
        }
        
        /// <summary>
        /// Caches this operation's delegates on first call and queues the request; the call returns
        /// before the reply.
        /// </summary>
        public void RemoveRegisteredComputerAsync(string username, string password, string computerIdentifier, object userState) {
            if ((this.onBeginRemoveRegisteredComputerDelegate == null)) {
                this.onBeginRemoveRegisteredComputerDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginRemoveRegisteredComputer);
            }
            if ((this.onEndRemoveRegisteredComputerDelegate == null)) {
                this.onEndRemoveRegisteredComputerDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndRemoveRegisteredComputer);
            }
            if ((this.onRemoveRegisteredComputerCompletedDelegate == null)) {
                this.onRemoveRegisteredComputerCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRemoveRegisteredComputerCompleted);
            }
            base.InvokeAsync(this.onBeginRemoveRegisteredComputerDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier}, this.onEndRemoveRegisteredComputerDelegate, this.onRemoveRegisteredComputerCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends an activation code with the new address; the bool reply is returned as is.
        /// </summary>
        public bool ChangeEmailAddress(string username, string password, string activationCode, string newEmailAddress) {
            return base.Channel.ChangeEmailAddress(username, password, activationCode, newEmailAddress);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginChangeEmailAddress(string username, string password, string activationCode, string newEmailAddress, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginChangeEmailAddress(username, password, activationCode, newEmailAddress, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndChangeEmailAddress(System.IAsyncResult result) {
            return base.Channel.EndChangeEmailAddress(result);
        }
        
        /// <summary>
        /// Index 2 is activationCode and index 3 is newEmailAddress; both are strings, so the order
        /// in ChangeEmailAddressAsync is the only thing keeping them apart.
        /// </summary>
        private System.IAsyncResult OnBeginChangeEmailAddress(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string activationCode = ((string)(inValues[2]));
            string newEmailAddress = ((string)(inValues[3]));
            return this.BeginChangeEmailAddress(username, password, activationCode, newEmailAddress, callback, asyncState);
        }
        
        /// <summary>
        /// Boxes the bool reply into a one-element Results array.
        /// </summary>
        private object[] OnEndChangeEmailAddress(System.IAsyncResult result) {
            bool retVal = this.EndChangeEmailAddress(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises ChangeEmailAddressCompleted only when subscribed; a fault from the End step is
        /// reported through e.Error.
        /// </summary>
        private void OnChangeEmailAddressCompleted(object state) {
            if ((this.ChangeEmailAddressCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.ChangeEmailAddressCompleted(this, new ChangeEmailAddressCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ChangeEmailAddressAsync(string username, string password, string activationCode, string newEmailAddress) {
            this.ChangeEmailAddressAsync(username, password, activationCode, newEmailAddress, null);
        }
        
        /// <summary>
        /// Creates the three delegates on first use, then queues the call with userState returned
        /// later in the event.
        /// </summary>
        public void ChangeEmailAddressAsync(string username, string password, string activationCode, string newEmailAddress, object userState) {
            if ((this.onBeginChangeEmailAddressDelegate == null)) {
                this.onBeginChangeEmailAddressDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginChangeEmailAddress);
            }
            if ((this.onEndChangeEmailAddressDelegate == null)) {
                this.onEndChangeEmailAddressDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndChangeEmailAddress);
            }
            if ((this.onChangeEmailAddressCompletedDelegate == null)) {
                this.onChangeEmailAddressCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnChangeEmailAddressCompleted);
            }
            // Packs activationCode before newEmailAddress, matching indexes 2 and 3 read in
            // OnBeginChangeEmailAddress.
            base.InvokeAsync(this.onBeginChangeEmailAddressDelegate, new object[] {
                        username,
                        password,
                        activationCode,
                        newEmailAddress}, this.onEndChangeEmailAddressDelegate, this.onChangeEmailAddressCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The only call here that sends no password; the bool reply comes from the service.
        /// </summary>
        public bool UsernameIsAvailable(string username) {
            return base.Channel.UsernameIsAvailable(username);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUsernameIsAvailable(string username, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUsernameIsAvailable(username, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndUsernameIsAvailable(System.IAsyncResult result) {
            return base.Channel.EndUsernameIsAvailable(result);
        }
    }
}

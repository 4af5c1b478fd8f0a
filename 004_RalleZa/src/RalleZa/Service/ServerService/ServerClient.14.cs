/*
 * Forwards account, computer and mobile-device operations of IServer to a WCF channel, and offers
 * each one as a blocking call, a Begin/End pair and an event-based Async form. The blocking and
 * Begin/End members pass their arguments straight to base.Channel. The Async form packs its
 * arguments into an object array and hands ClientBase.InvokeAsync three delegates. An OnBegin
 * method unpacks the array and calls the matching Begin method, an OnEnd method calls End and
 * wraps any return value in an array, and an OnCompleted method raises the operation's Completed
 * event. Those delegates are kept in instance fields, built on first use and reused by every later
 * Async call of the same operation.
 */
namespace RalleZa.Service.ServerService
{
    public partial class ServerClient : System.ServiceModel.ClientBase<IServer>, IServer {
        /// <summary>
        /// Begin delegate for SetHardDrivesAsync. InvokeAsync passes back the array that
        /// SetHardDrivesAsync built, so indices 0 to 3 here must match that array's order. Swapping
        /// the hardDrives entry with a string would throw InvalidCastException, and swapping two
        /// strings would silently send one value in place of the other.
        /// </summary>
        private System.IAsyncResult OnBeginSetHardDrives(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.HardDrives hardDrives = ((RalleZa.Types.HardDrives)(inValues[3]));
            // callback and asyncState are supplied by InvokeAsync, not by the caller. The caller's
            // userState is therefore not seen here; InvokeAsync keeps it and returns it in the
            // completion arguments.
            return this.BeginSetHardDrives(username, password, computerIdentifier, hardDrives, callback, asyncState);
        }
        
        /// <summary>
        /// End delegate. The operation returns nothing, so there are no results to wrap and null is
        /// returned. Calling EndSetHardDrives still matters: it completes the call and rethrows any
        /// fault or communication error, which InvokeAsync then reports as Error.
        /// </summary>
        private object[] OnEndSetHardDrives(System.IAsyncResult result) {
            this.EndSetHardDrives(result);
            return null;
        }
        
        /// <summary>
        /// Runs through the SendOrPostCallback that InvokeAsync posts. On a thread with a
        /// synchronization context, such as a UI thread, the event therefore fires back on that
        /// thread. With no subscribers the method does nothing.
        /// </summary>
        private void OnSetHardDrivesCompleted(object state) {
            if ((this.SetHardDrivesCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                // Plain AsyncCompletedEventArgs is enough because OnEndSetHardDrives yields no
                // results. Only the error, the cancel flag and the caller's userState are passed
                // on.
                this.SetHardDrivesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload without user state; it forwards null, which handlers then see as UserState.
        /// </summary>
        public void SetHardDrivesAsync(string username, string password, string computerIdentifier, RalleZa.Types.HardDrives hardDrives) {
            this.SetHardDrivesAsync(username, password, computerIdentifier, hardDrives, null);
        }
        
        /// <summary>
        /// Each of the three delegates is created on the first call and kept in a field. Later
        /// calls on this client reuse the same instances instead of allocating new ones.
        /// </summary>
        public void SetHardDrivesAsync(string username, string password, string computerIdentifier, RalleZa.Types.HardDrives hardDrives, object userState) {
            if ((this.onBeginSetHardDrivesDelegate == null)) {
                this.onBeginSetHardDrivesDelegate = new BeginOperationDelegate(this.OnBeginSetHardDrives);
            }
            if ((this.onEndSetHardDrivesDelegate == null)) {
                this.onEndSetHardDrivesDelegate = new EndOperationDelegate(this.OnEndSetHardDrives);
            }
            if ((this.onSetHardDrivesCompletedDelegate == null)) {
                this.onSetHardDrivesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetHardDrivesCompleted);
            }
            // The order username, password, computerIdentifier, hardDrives fixes the indices that
            // OnBeginSetHardDrives reads. InvokeAsync returns at once, and the outcome, including
            // any error, arrives only through SetHardDrivesCompleted.
            base.InvokeAsync(this.onBeginSetHardDrivesDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        hardDrives}, this.onEndSetHardDrivesDelegate, this.onSetHardDrivesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call. It waits on the channel for the server's reply and returns the array sent
        /// back; faults and communication errors surface as exceptions to the caller.
        /// </summary>
        public RalleZa.Types.MobileDevice[] GetRegisteredMobileDevices(string username, string password) {
            return base.Channel.GetRegisteredMobileDevices(username, password);
        }
        
        /// <summary>
        /// EditorBrowsable Advanced hides this Begin/End pair from default IntelliSense listings,
        /// though the member stays fully callable. The Async form below drives it internally.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetRegisteredMobileDevices(string username, string password, System.AsyncCallback callback, object asyncState) {
            // Starts the call and returns immediately. The IAsyncResult must later be passed to
            // EndGetRegisteredMobileDevices to collect the devices.
            return base.Channel.BeginGetRegisteredMobileDevices(username, password, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RalleZa.Types.MobileDevice[] EndGetRegisteredMobileDevices(System.IAsyncResult result) {
            // Blocks until the call started by the matching Begin finishes, then returns its array
            // or rethrows its failure.
            return base.Channel.EndGetRegisteredMobileDevices(result);
        }
        
        /// <summary>
        /// Reads index 0 as username and index 1 as password, matching the two-element array packed
        /// by GetRegisteredMobileDevicesAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetRegisteredMobileDevices(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            return this.BeginGetRegisteredMobileDevices(username, password, callback, asyncState);
        }
        
        private object[] OnEndGetRegisteredMobileDevices(System.IAsyncResult result) {
            // The device array is wrapped in a one-element object array. InvokeAsync exposes it as
            // Results, so the completion arguments receive it at index 0.
            RalleZa.Types.MobileDevice[] retVal = this.EndGetRegisteredMobileDevices(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// state is the InvokeAsyncCompletedEventArgs posted by InvokeAsync. The cast holds because
        /// this method is only wired as a callback through GetRegisteredMobileDevicesAsync.
        /// </summary>
        private void OnGetRegisteredMobileDevicesCompleted(object state) {
            if ((this.GetRegisteredMobileDevicesCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                // e.Results is passed on whole. When the call failed, Error is set and the event
                // still fires, so handlers have to check Error before using the device list.
                this.GetRegisteredMobileDevicesCompleted(this, new GetRegisteredMobileDevicesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards null as user state to the full overload.
        /// </summary>
        public void GetRegisteredMobileDevicesAsync(string username, string password) {
            this.GetRegisteredMobileDevicesAsync(username, password, null);
        }
        
        /// <summary>
        /// Builds the begin, end and completion delegates once per client instance, then queues the
        /// call. The method itself never waits on the network.
        /// </summary>
        public void GetRegisteredMobileDevicesAsync(string username, string password, object userState) {
            if ((this.onBeginGetRegisteredMobileDevicesDelegate == null)) {
                this.onBeginGetRegisteredMobileDevicesDelegate = new BeginOperationDelegate(this.OnBeginGetRegisteredMobileDevices);
            }
            if ((this.onEndGetRegisteredMobileDevicesDelegate == null)) {
                this.onEndGetRegisteredMobileDevicesDelegate = new EndOperationDelegate(this.OnEndGetRegisteredMobileDevices);
            }
            if ((this.onGetRegisteredMobileDevicesCompletedDelegate == null)) {
                this.onGetRegisteredMobileDevicesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetRegisteredMobileDevicesCompleted);
            }
            // Two-element array: index 0 is username, index 1 is password.
            base.InvokeAsync(this.onBeginGetRegisteredMobileDevicesDelegate, new object[] {
                        username,
                        password}, this.onEndGetRegisteredMobileDevicesDelegate, this.onGetRegisteredMobileDevicesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Passes the block flag to the server unchanged, so both true and false go through this
        /// one operation. The server's bool reply is returned as is.
        /// </summary>
        public bool BlockUnblockMobileDevice(string username, string password, string mobileDeviceIdentifier, bool block) {
            return base.Channel.BlockUnblockMobileDevice(username, password, mobileDeviceIdentifier, block);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginBlockUnblockMobileDevice(string username, string password, string mobileDeviceIdentifier, bool block, System.AsyncCallback callback, object asyncState) {
            // Arguments are forwarded in the same order as in the blocking form, with callback and
            // state last.
            return base.Channel.BeginBlockUnblockMobileDevice(username, password, mobileDeviceIdentifier, block, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndBlockUnblockMobileDevice(System.IAsyncResult result) {
            // Returns the server's bool for the call started by BeginBlockUnblockMobileDevice, or
            // rethrows that call's failure.
            return base.Channel.EndBlockUnblockMobileDevice(result);
        }
        
        /// <summary>
        /// Worked trace: BlockUnblockMobileDeviceAsync("u", "p", "d1", true) packs {"u", "p", "d1",
        /// true}. Here index 2 yields "d1", and index 3 is unboxed back to true.
        /// </summary>
        private System.IAsyncResult OnBeginBlockUnblockMobileDevice(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string mobileDeviceIdentifier = ((string)(inValues[2]));
            // Unboxing needs a boxed bool at index 3. BlockUnblockMobileDeviceAsync always puts
            // its bool parameter there, so the cast holds.
            bool block = ((bool)(inValues[3]));
            return this.BeginBlockUnblockMobileDevice(username, password, mobileDeviceIdentifier, block, callback, asyncState);
        }
        
        private object[] OnEndBlockUnblockMobileDevice(System.IAsyncResult result) {
            // The bool is boxed into a one-element array so that InvokeAsync can hand it on as
            // Results[0].
            bool retVal = this.EndBlockUnblockMobileDevice(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises BlockUnblockMobileDeviceCompleted on the posting context with the boxed bool
        /// result, the error, the cancel flag and the caller's userState.
        /// </summary>
        private void OnBlockUnblockMobileDeviceCompleted(object state) {
            if ((this.BlockUnblockMobileDeviceCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.BlockUnblockMobileDeviceCompleted(this, new BlockUnblockMobileDeviceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards null as user state to the full overload.
        /// </summary>
        public void BlockUnblockMobileDeviceAsync(string username, string password, string mobileDeviceIdentifier, bool block) {
            this.BlockUnblockMobileDeviceAsync(username, password, mobileDeviceIdentifier, block, null);
        }
        
        /// <summary>
        /// Each delegate field is checked on its own, so a null field is rebuilt while the other
        /// two keep their instances.
        /// </summary>
        public void BlockUnblockMobileDeviceAsync(string username, string password, string mobileDeviceIdentifier, bool block, object userState) {
            if ((this.onBeginBlockUnblockMobileDeviceDelegate == null)) {
                this.onBeginBlockUnblockMobileDeviceDelegate = new BeginOperationDelegate(this.OnBeginBlockUnblockMobileDevice);
            }
            if ((this.onEndBlockUnblockMobileDeviceDelegate == null)) {
                this.onEndBlockUnblockMobileDeviceDelegate = new EndOperationDelegate(this.OnEndBlockUnblockMobileDevice);
            }
            if ((this.onBlockUnblockMobileDeviceCompletedDelegate == null)) {
                this.onBlockUnblockMobileDeviceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnBlockUnblockMobileDeviceCompleted);
            }
            // Four-element array in the order username, password, mobileDeviceIdentifier, block,
            // matching the indices in OnBeginBlockUnblockMobileDevice.
            base.InvokeAsync(this.onBeginBlockUnblockMobileDeviceDelegate, new object[] {
                        username,
                        password,
                        mobileDeviceIdentifier,
                        block}, this.onEndBlockUnblockMobileDeviceDelegate, this.onBlockUnblockMobileDeviceCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Synchronous delete of one device, identified by the given string. The server's bool
        /// answer is returned unchanged.
        /// </summary>
        public bool DeleteMobileDevice(string username, string password, string mobileDeviceIdentifier) {
            return base.Channel.DeleteMobileDevice(username, password, mobileDeviceIdentifier);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDeleteMobileDevice(string username, string password, string mobileDeviceIdentifier, System.AsyncCallback callback, object asyncState) {
            // Starts the delete and returns at once; finish it with EndDeleteMobileDevice.
            return base.Channel.BeginDeleteMobileDevice(username, password, mobileDeviceIdentifier, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndDeleteMobileDevice(System.IAsyncResult result) {
            // Returns the bool of the delete started by the matching Begin call.
            return base.Channel.EndDeleteMobileDevice(result);
        }
        
        /// <summary>
        /// Three-element layout from DeleteMobileDeviceAsync: index 0 is username, 1 is password, 2
        /// is mobileDeviceIdentifier.
        /// </summary>
        private System.IAsyncResult OnBeginDeleteMobileDevice(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string mobileDeviceIdentifier = ((string)(inValues[2]));
            return this.BeginDeleteMobileDevice(username, password, mobileDeviceIdentifier, callback, asyncState);
        }
        
        private object[] OnEndDeleteMobileDevice(System.IAsyncResult result) {
            // Boxes the delete result so it can travel as Results[0].
            bool retVal = this.EndDeleteMobileDevice(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// With no subscribers the posted completion is ignored and the result is dropped.
        /// </summary>
        private void OnDeleteMobileDeviceCompleted(object state) {
            if ((this.DeleteMobileDeviceCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                // Result, error, cancel flag and userState are handed to the operation's own
                // completion arguments type.
                this.DeleteMobileDeviceCompleted(this, new DeleteMobileDeviceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DeleteMobileDeviceAsync(string username, string password, string mobileDeviceIdentifier) {
            this.DeleteMobileDeviceAsync(username, password, mobileDeviceIdentifier, null);
        }
        
        /// <summary>
        /// Lazily creates the three delegates for the delete, then queues it through InvokeAsync.
        /// </summary>
        public void DeleteMobileDeviceAsync(string username, string password, string mobileDeviceIdentifier, object userState) {
            if ((this.onBeginDeleteMobileDeviceDelegate == null)) {
                this.onBeginDeleteMobileDeviceDelegate = new BeginOperationDelegate(this.OnBeginDeleteMobileDevice);
            }
            if ((this.onEndDeleteMobileDeviceDelegate == null)) {
                this.onEndDeleteMobileDeviceDelegate = new EndOperationDelegate(this.OnEndDeleteMobileDevice);
            }
            if ((this.onDeleteMobileDeviceCompletedDelegate == null)) {
                this.onDeleteMobileDeviceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteMobileDeviceCompleted);
            }
            // Array order username, password, mobileDeviceIdentifier must stay in step with
            // OnBeginDeleteMobileDevice.
            base.InvokeAsync(this.onBeginDeleteMobileDeviceDelegate, new object[] {
                        username,
                        password,
                        mobileDeviceIdentifier}, this.onEndDeleteMobileDeviceDelegate, this.onDeleteMobileDeviceCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Fetches the access policy for one device identifier through the channel, blocking until
        /// the reply arrives.
        /// </summary>
        public RalleZa.Types.MobileDeviceAccessPolicy GetMobileDeviceAccessPolicy(string username, string password, string mobileDeviceIdentifier) {
            return base.Channel.GetMobileDeviceAccessPolicy(username, password, mobileDeviceIdentifier);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetMobileDeviceAccessPolicy(string username, string password, string mobileDeviceIdentifier, System.AsyncCallback callback, object asyncState) {
            // Asynchronous start of the policy fetch; EndGetMobileDeviceAccessPolicy returns the
            // policy.
            return base.Channel.BeginGetMobileDeviceAccessPolicy(username, password, mobileDeviceIdentifier, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RalleZa.Types.MobileDeviceAccessPolicy EndGetMobileDeviceAccessPolicy(System.IAsyncResult result) {
            // Blocks until the matching Begin call completes, then returns the policy object or
            // rethrows.
            return base.Channel.EndGetMobileDeviceAccessPolicy(result);
        }
        
        /// <summary>
        /// Unpacks the three strings in the order used by GetMobileDeviceAccessPolicyAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetMobileDeviceAccessPolicy(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string mobileDeviceIdentifier = ((string)(inValues[2]));
            return this.BeginGetMobileDeviceAccessPolicy(username, password, mobileDeviceIdentifier, callback, asyncState);
        }
        
        private object[] OnEndGetMobileDeviceAccessPolicy(System.IAsyncResult result) {
            // The policy object is placed at index 0 of the results array.
            RalleZa.Types.MobileDeviceAccessPolicy retVal = this.EndGetMobileDeviceAccessPolicy(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Only acts when a handler is attached; otherwise the fetched policy is discarded.
        /// </summary>
        private void OnGetMobileDeviceAccessPolicyCompleted(object state) {
            if ((this.GetMobileDeviceAccessPolicyCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                // The completion arguments receive the whole Results array together with error,
                // cancel flag and userState.
                this.GetMobileDeviceAccessPolicyCompleted(this, new GetMobileDeviceAccessPolicyCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetMobileDeviceAccessPolicyAsync(string username, string password, string mobileDeviceIdentifier) {
            this.GetMobileDeviceAccessPolicyAsync(username, password, mobileDeviceIdentifier, null);
        }
        
        /// <summary>
        /// Creates the delegates on first use, then starts the fetch without blocking.
        /// </summary>
        public void GetMobileDeviceAccessPolicyAsync(string username, string password, string mobileDeviceIdentifier, object userState) {
            if ((this.onBeginGetMobileDeviceAccessPolicyDelegate == null)) {
                this.onBeginGetMobileDeviceAccessPolicyDelegate = new BeginOperationDelegate(this.OnBeginGetMobileDeviceAccessPolicy);
            }
            if ((this.onEndGetMobileDeviceAccessPolicyDelegate == null)) {
                this.onEndGetMobileDeviceAccessPolicyDelegate = new EndOperationDelegate(this.OnEndGetMobileDeviceAccessPolicy);
            }
            if ((this.onGetMobileDeviceAccessPolicyCompletedDelegate == null)) {
                this.onGetMobileDeviceAccessPolicyCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetMobileDeviceAccessPolicyCompleted);
            }
            // Index 2 carries the device identifier read back by
            // OnBeginGetMobileDeviceAccessPolicy.
            base.InvokeAsync(this.onBeginGetMobileDeviceAccessPolicyDelegate, new object[] {
                        username,
                        password,
                        mobileDeviceIdentifier}, this.onEndGetMobileDeviceAccessPolicyDelegate, this.onGetMobileDeviceAccessPolicyCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Unlike GetMobileDeviceAccessPolicy, no separate device identifier parameter is sent;
        /// only the credentials and the policy object travel to the server.
        /// </summary>
        public bool SetMobileDeviceAccessPolicy(string username, string password, RalleZa.Types.MobileDeviceAccessPolicy mobileDevicePolicy) {
            return base.Channel.SetMobileDeviceAccessPolicy(username, password, mobileDevicePolicy);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetMobileDeviceAccessPolicy(string username, string password, RalleZa.Types.MobileDeviceAccessPolicy mobileDevicePolicy, System.AsyncCallback callback, object asyncState) {
            // Starts sending the policy; EndSetMobileDeviceAccessPolicy returns the server's bool.
            return base.Channel.BeginSetMobileDeviceAccessPolicy(username, password, mobileDevicePolicy, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndSetMobileDeviceAccessPolicy(System.IAsyncResult result) {
            // Returns the bool for the Begin call whose IAsyncResult is passed in.
            return base.Channel.EndSetMobileDeviceAccessPolicy(result);
        }
        
        /// <summary>
        /// Index 2 holds the policy object placed there by SetMobileDeviceAccessPolicyAsync.
        /// </summary>
        private System.IAsyncResult OnBeginSetMobileDeviceAccessPolicy(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            // A cast of null to this reference type succeeds, so a null policy reaches the channel
            // unchanged.
            RalleZa.Types.MobileDeviceAccessPolicy mobileDevicePolicy = ((RalleZa.Types.MobileDeviceAccessPolicy)(inValues[2]));
            return this.BeginSetMobileDeviceAccessPolicy(username, password, mobileDevicePolicy, callback, asyncState);
        }
        
        private object[] OnEndSetMobileDeviceAccessPolicy(System.IAsyncResult result) {
            // Boxes the bool reply into a one-element results array.
            bool retVal = this.EndSetMobileDeviceAccessPolicy(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises SetMobileDeviceAccessPolicyCompleted on the posting context when a handler is
        /// attached.
        /// </summary>
        private void OnSetMobileDeviceAccessPolicyCompleted(object state) {
            if ((this.SetMobileDeviceAccessPolicyCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                // Passes the results array, error, cancel flag and caller state to the completion
                // arguments.
                this.SetMobileDeviceAccessPolicyCompleted(this, new SetMobileDeviceAccessPolicyCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetMobileDeviceAccessPolicyAsync(string username, string password, RalleZa.Types.MobileDeviceAccessPolicy mobileDevicePolicy) {
            this.SetMobileDeviceAccessPolicyAsync(username, password, mobileDevicePolicy, null);
        }
        
        /// <summary>
        /// Builds the three delegates once, then hands the packed arguments to InvokeAsync.
        /// </summary>
        public void SetMobileDeviceAccessPolicyAsync(string username, string password, RalleZa.Types.MobileDeviceAccessPolicy mobileDevicePolicy, object userState) {
            if ((this.onBeginSetMobileDeviceAccessPolicyDelegate == null)) {
                this.onBeginSetMobileDeviceAccessPolicyDelegate = new BeginOperationDelegate(this.OnBeginSetMobileDeviceAccessPolicy);
            }
            if ((this.onEndSetMobileDeviceAccessPolicyDelegate == null)) {
                this.onEndSetMobileDeviceAccessPolicyDelegate = new EndOperationDelegate(this.OnEndSetMobileDeviceAccessPolicy);
            }
            if ((this.onSetMobileDeviceAccessPolicyCompletedDelegate == null)) {
                this.onSetMobileDeviceAccessPolicyCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetMobileDeviceAccessPolicyCompleted);
            }
            // Three-element array: username, password, mobileDevicePolicy.
            base.InvokeAsync(this.onBeginSetMobileDeviceAccessPolicyDelegate, new object[] {
                        username,
                        password,
                        mobileDevicePolicy}, this.onEndSetMobileDeviceAccessPolicyDelegate, this.onSetMobileDeviceAccessPolicyCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Has the same parameters and result type as GetRegisteredComputers but calls a distinct
        /// service operation. Which computers each one returns is decided by the server.
        /// </summary>
        public RalleZa.Types.ComputerInformation[] GetRegisteredComputersAccountOnly(string username, string password) {
            return base.Channel.GetRegisteredComputersAccountOnly(username, password);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetRegisteredComputersAccountOnly(string username, string password, System.AsyncCallback callback, object asyncState) {
            // Starts the call; EndGetRegisteredComputersAccountOnly returns the computer array.
            return base.Channel.BeginGetRegisteredComputersAccountOnly(username, password, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RalleZa.Types.ComputerInformation[] EndGetRegisteredComputersAccountOnly(System.IAsyncResult result) {
            // Blocks until the matching Begin call finishes and returns its array or rethrows.
            return base.Channel.EndGetRegisteredComputersAccountOnly(result);
        }
        
        /// <summary>
        /// Reads username from index 0 and password from index 1, as packed by
        /// GetRegisteredComputersAccountOnlyAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetRegisteredComputersAccountOnly(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            return this.BeginGetRegisteredComputersAccountOnly(username, password, callback, asyncState);
        }
        
        private object[] OnEndGetRegisteredComputersAccountOnly(System.IAsyncResult result) {
            // Wraps the computer array as Results[0] for InvokeAsync.
            RalleZa.Types.ComputerInformation[] retVal = this.EndGetRegisteredComputersAccountOnly(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Posted completion callback; it does nothing when no handler is attached.
        /// </summary>
        private void OnGetRegisteredComputersAccountOnlyCompleted(object state) {
            if ((this.GetRegisteredComputersAccountOnlyCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                // Handlers get the results array plus the error, cancel flag and userState.
                this.GetRegisteredComputersAccountOnlyCompleted(this, new GetRegisteredComputersAccountOnlyCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetRegisteredComputersAccountOnlyAsync(string username, string password) {
            this.GetRegisteredComputersAccountOnlyAsync(username, password, null);
        }
        
        /// <summary>
        /// Creates its own delegate trio, separate from the one used by
        /// GetRegisteredComputersAsync, so the two operations never share callbacks.
        /// </summary>
        public void GetRegisteredComputersAccountOnlyAsync(string username, string password, object userState) {
            if ((this.onBeginGetRegisteredComputersAccountOnlyDelegate == null)) {
                this.onBeginGetRegisteredComputersAccountOnlyDelegate = new BeginOperationDelegate(this.OnBeginGetRegisteredComputersAccountOnly);
            }
            if ((this.onEndGetRegisteredComputersAccountOnlyDelegate == null)) {
                this.onEndGetRegisteredComputersAccountOnlyDelegate = new EndOperationDelegate(this.OnEndGetRegisteredComputersAccountOnly);
            }
            if ((this.onGetRegisteredComputersAccountOnlyCompletedDelegate == null)) {
                this.onGetRegisteredComputersAccountOnlyCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetRegisteredComputersAccountOnlyCompleted);
            }
            // Two-element array: username, password.
            base.InvokeAsync(this.onBeginGetRegisteredComputersAccountOnlyDelegate, new object[] {
                        username,
                        password}, this.onEndGetRegisteredComputersAccountOnlyDelegate, this.onGetRegisteredComputersAccountOnlyCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call returning the computer array sent by the server; errors surface as
        /// exceptions.
        /// </summary>
        public RalleZa.Types.ComputerInformation[] GetRegisteredComputers(string username, string password) {
            return base.Channel.GetRegisteredComputers(username, password);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetRegisteredComputers(string username, string password, System.AsyncCallback callback, object asyncState) {
            // Starts the call; EndGetRegisteredComputers collects the result.
            return base.Channel.BeginGetRegisteredComputers(username, password, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RalleZa.Types.ComputerInformation[] EndGetRegisteredComputers(System.IAsyncResult result) {
            // Returns the array for the given IAsyncResult, blocking if the call is still running.
            return base.Channel.EndGetRegisteredComputers(result);
        }
        
        /// <summary>
        /// Unpacks username and password in the order used by GetRegisteredComputersAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetRegisteredComputers(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            return this.BeginGetRegisteredComputers(username, password, callback, asyncState);
        }
        
        private object[] OnEndGetRegisteredComputers(System.IAsyncResult result) {
            // Boxes the array into Results[0].
            RalleZa.Types.ComputerInformation[] retVal = this.EndGetRegisteredComputers(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Skips all work when nothing is subscribed to GetRegisteredComputersCompleted.
        /// </summary>
        private void OnGetRegisteredComputersCompleted(object state) {
            if ((this.GetRegisteredComputersCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                // On failure Error is set and the event still fires, so handlers check Error
                // first.
                this.GetRegisteredComputersCompleted(this, new GetRegisteredComputersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetRegisteredComputersAsync(string username, string password) {
            this.GetRegisteredComputersAsync(username, password, null);
        }
        
        /// <summary>
        /// Lazily creates the begin, end and completion delegates, then queues the call.
        /// </summary>
        public void GetRegisteredComputersAsync(string username, string password, object userState) {
            if ((this.onBeginGetRegisteredComputersDelegate == null)) {
                this.onBeginGetRegisteredComputersDelegate = new BeginOperationDelegate(this.OnBeginGetRegisteredComputers);
            }
            if ((this.onEndGetRegisteredComputersDelegate == null)) {
                this.onEndGetRegisteredComputersDelegate = new EndOperationDelegate(this.OnEndGetRegisteredComputers);
            }
            if ((this.onGetRegisteredComputersCompletedDelegate == null)) {
                this.onGetRegisteredComputersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetRegisteredComputersCompleted);
            }
            // Index 0 is username and index 1 is password.
            base.InvokeAsync(this.onBeginGetRegisteredComputersDelegate, new object[] {
                        username,
                        password}, this.onEndGetRegisteredComputersDelegate, this.onGetRegisteredComputersCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Takes a confirmationCode on top of the computer identifier, unlike
        /// RemoveRegisteredComputer. The code is passed through untouched; the client does no check
        /// on it.
        /// </summary>
        public bool CompletelyRemoveRegisteredComputer(string username, string password, string computerIdentifier, string confirmationCode) {
            return base.Channel.CompletelyRemoveRegisteredComputer(username, password, computerIdentifier, confirmationCode);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCompletelyRemoveRegisteredComputer(string username, string password, string computerIdentifier, string confirmationCode, System.AsyncCallback callback, object asyncState) {
            // Starts the removal; EndCompletelyRemoveRegisteredComputer returns the server's bool.
            return base.Channel.BeginCompletelyRemoveRegisteredComputer(username, password, computerIdentifier, confirmationCode, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndCompletelyRemoveRegisteredComputer(System.IAsyncResult result) {
            // Returns the bool for the removal started by the matching Begin call, or rethrows its
            // failure.
            return base.Channel.EndCompletelyRemoveRegisteredComputer(result);
        }
        
        /// <summary>
        /// Four strings in the order username, password, computerIdentifier, confirmationCode, as
        /// packed by CompletelyRemoveRegisteredComputerAsync. Swapped strings would not fail the
        /// cast, so this order has to be kept in step with the packing method.
        /// </summary>
        private System.IAsyncResult OnBeginCompletelyRemoveRegisteredComputer(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            string confirmationCode = ((string)(inValues[3]));
            return this.BeginCompletelyRemoveRegisteredComputer(username, password, computerIdentifier, confirmationCode, callback, asyncState);
        }
        
        private object[] OnEndCompletelyRemoveRegisteredComputer(System.IAsyncResult result) {
            // Boxes the bool reply as Results[0].
            bool retVal = this.EndCompletelyRemoveRegisteredComputer(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs on the posting context, and only when a handler is attached.
        /// </summary>
        private void OnCompletelyRemoveRegisteredComputerCompleted(object state) {
            if ((this.CompletelyRemoveRegisteredComputerCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                // The completion arguments get the results array, error, cancel flag and
                // userState.
                this.CompletelyRemoveRegisteredComputerCompleted(this, new CompletelyRemoveRegisteredComputerCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CompletelyRemoveRegisteredComputerAsync(string username, string password, string computerIdentifier, string confirmationCode) {
            this.CompletelyRemoveRegisteredComputerAsync(username, password, computerIdentifier, confirmationCode, null);
        }
        
        /// <summary>
        /// Builds the three delegates once per client, then starts the removal without blocking.
        /// </summary>
        public void CompletelyRemoveRegisteredComputerAsync(string username, string password, string computerIdentifier, string confirmationCode, object userState) {
            if ((this.onBeginCompletelyRemoveRegisteredComputerDelegate == null)) {
                this.onBeginCompletelyRemoveRegisteredComputerDelegate = new BeginOperationDelegate(this.OnBeginCompletelyRemoveRegisteredComputer);
            }
            if ((this.onEndCompletelyRemoveRegisteredComputerDelegate == null)) {
                this.onEndCompletelyRemoveRegisteredComputerDelegate = new EndOperationDelegate(this.OnEndCompletelyRemoveRegisteredComputer);
            }
            if ((this.onCompletelyRemoveRegisteredComputerCompletedDelegate == null)) {
                this.onCompletelyRemoveRegisteredComputerCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCompletelyRemoveRegisteredComputerCompleted);
            }
            // Array order must match the indices read in
            // OnBeginCompletelyRemoveRegisteredComputer.
            base.InvokeAsync(this.onBeginCompletelyRemoveRegisteredComputerDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        confirmationCode}, this.onEndCompletelyRemoveRegisteredComputerDelegate, this.onCompletelyRemoveRegisteredComputerCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Removal without a confirmation code; it returns the server's bool answer unchanged.
        /// </summary>
        public bool RemoveRegisteredComputer(string username, string password, string computerIdentifier) {
            return base.Channel.RemoveRegisteredComputer(username, password, computerIdentifier);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRemoveRegisteredComputer(string username, string password, string computerIdentifier, System.AsyncCallback callback, object asyncState) {
            // Starts the removal; EndRemoveRegisteredComputer collects the result.
            return base.Channel.BeginRemoveRegisteredComputer(username, password, computerIdentifier, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndRemoveRegisteredComputer(System.IAsyncResult result) {
            // Returns the bool of the removal tied to this IAsyncResult.
            return base.Channel.EndRemoveRegisteredComputer(result);
        }
        
        /// <summary>
        /// Three-element layout from RemoveRegisteredComputerAsync: username, password,
        /// computerIdentifier.
        /// </summary>
        private System.IAsyncResult OnBeginRemoveRegisteredComputer(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            return this.BeginRemoveRegisteredComputer(username, password, computerIdentifier, callback, asyncState);
        }
        
        private object[] OnEndRemoveRegisteredComputer(System.IAsyncResult result) {
            // Boxes the bool into a one-element results array.
            bool retVal = this.EndRemoveRegisteredComputer(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Does nothing when RemoveRegisteredComputerCompleted has no handlers.
        /// </summary>
        private void OnRemoveRegisteredComputerCompleted(object state) {
            if ((this.RemoveRegisteredComputerCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                // Handlers receive the results, error, cancel flag and the caller's userState.
                this.RemoveRegisteredComputerCompleted(this, new RemoveRegisteredComputerCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards null as user state to the full overload.
        /// </summary>
        public void RemoveRegisteredComputerAsync(string username, string password, string computerIdentifier) {
            this.RemoveRegisteredComputerAsync(username, password, computerIdentifier, null);
        }
        
        /// <summary>
        /// Lazily creates and caches the delegates, then queues the call through InvokeAsync.
        /// </summary>
        public void RemoveRegisteredComputerAsync(string username, string password, string computerIdentifier, object userState) {
            if ((this.onBeginRemoveRegisteredComputerDelegate == null)) {
                this.onBeginRemoveRegisteredComputerDelegate = new BeginOperationDelegate(this.OnBeginRemoveRegisteredComputer);
            }
            if ((this.onEndRemoveRegisteredComputerDelegate == null)) {
                this.onEndRemoveRegisteredComputerDelegate = new EndOperationDelegate(this.OnEndRemoveRegisteredComputer);
            }
            if ((this.onRemoveRegisteredComputerCompletedDelegate == null)) {
                this.onRemoveRegisteredComputerCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRemoveRegisteredComputerCompleted);
            }
            // Index 2 is the computer identifier read back by OnBeginRemoveRegisteredComputer.
            base.InvokeAsync(this.onBeginRemoveRegisteredComputerDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier}, this.onEndRemoveRegisteredComputerDelegate, this.onRemoveRegisteredComputerCompletedDelegate, userState);
        }
    }
}

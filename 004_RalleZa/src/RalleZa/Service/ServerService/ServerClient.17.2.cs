/*
 * Client-side operations for the IServer contract in three forms: a blocking call straight to the
 * channel, a Begin/End pair on the channel, and an event-based XxxAsync method that raises an
 * XxxCompleted event. The event path runs through ClientBase.InvokeAsync. The Async method packs
 * arguments into an object array, a private OnBegin method unpacks them by position and calls
 * Begin, and OnEnd calls End and wraps the result in an array. OnCompleted then turns the base
 * completion args into the operation's own event args. Each operation's three delegates sit in
 * instance fields, created on first use and then reused.
 */
namespace RalleZa.Service.ServerService {
    
    
    public partial class ServerClient : System.ServiceModel.ClientBase<IServer>, IServer {
        /// <summary>
        /// Called by InvokeAsync with the array UsernameIsAvailableAsync built, so slot 0 holds the
        /// username string; the cast must match what that method stored there.
        /// </summary>
        private System.IAsyncResult OnBeginUsernameIsAvailable(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            // The callback and asyncState come from InvokeAsync and must be handed on unchanged,
            // because the base class uses them to find its own bookkeeping when the channel
            // completes.
            return this.BeginUsernameIsAvailable(username, callback, asyncState);
        }
        
        /// <summary>
        /// Runs when the channel finishes. End rethrows any communication error or service fault,
        /// and InvokeAsync catches that exception into the completion args' Error instead of
        /// letting it escape here.
        /// </summary>
        private object[] OnEndUsernameIsAvailable(System.IAsyncResult result) {
            bool retVal = this.EndUsernameIsAvailable(result);
            // The bool is boxed into a one-element array; the typed completion args later receive
            // this array as Results, so the answer sits at index 0.
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Posted by InvokeAsync through the synchronization context captured when the call
        /// started, so on a UI thread the handler runs on that thread.
        /// </summary>
        private void OnUsernameIsAvailableCompleted(object state) {
            // With no subscriber the result, or any error, is dropped without trace.
            if ((this.UsernameIsAvailableCompleted != null)) {
                // InvokeAsync hands its completion data as a plain object; it is the base class's
                // InvokeAsyncCompletedEventArgs, carrying Results, Error, Cancelled and the
                // caller's UserState.
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.UsernameIsAvailableCompleted(this, new UsernameIsAvailableCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload that passes a null userState, so handlers cannot tell such calls
        /// apart by state.
        /// </summary>
        public void UsernameIsAvailableAsync(string username) {
            this.UsernameIsAvailableAsync(username, null);
        }
        
        /// <summary>
        /// userState is handed back unchanged in the completed event args, letting a caller match
        /// each completion to the call that started it when several are in flight.
        /// </summary>
        public void UsernameIsAvailableAsync(string username, object userState) {
            // Each delegate is built only on the first call on this client instance and then
            // reused, so repeated calls allocate no new delegates.
            if ((this.onBeginUsernameIsAvailableDelegate == null)) {
                this.onBeginUsernameIsAvailableDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginUsernameIsAvailable);
            }
            if ((this.onEndUsernameIsAvailableDelegate == null)) {
                this.onEndUsernameIsAvailableDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndUsernameIsAvailable);
            }
            if ((this.onUsernameIsAvailableCompletedDelegate == null)) {
                this.onUsernameIsAvailableCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUsernameIsAvailableCompleted);
            }
            // InvokeAsync starts the operation and returns at once. The slot order in this array
            // is the contract OnBeginUsernameIsAvailable reads by index.
            base.InvokeAsync(this.onBeginUsernameIsAvailableDelegate, new object[] {
                        username}, this.onEndUsernameIsAvailableDelegate, this.onUsernameIsAvailableCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocks the caller until the service replies. Channel is the ClientBase proxy for IServer
        /// and opens the connection on first use if it is not open yet.
        /// </summary>
        public bool EmailAddressIsAvailable(string emailAddress) {
            return base.Channel.EmailAddressIsAvailable(emailAddress);
        }
        
        /// <summary>
        /// The Advanced editor-browsable state hides this from normal IntelliSense listings.
        /// Callers who use it directly must pass the returned IAsyncResult to
        /// EndEmailAddressIsAvailable.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginEmailAddressIsAvailable(string emailAddress, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginEmailAddressIsAvailable(emailAddress, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the operation started by the matching Begin call completes, then returns
        /// its result or throws its error.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndEmailAddressIsAvailable(System.IAsyncResult result) {
            return base.Channel.EndEmailAddressIsAvailable(result);
        }
        
        /// <summary>
        /// The emailAddress is slot 0 of the array built by EmailAddressIsAvailableAsync.
        /// </summary>
        private System.IAsyncResult OnBeginEmailAddressIsAvailable(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string emailAddress = ((string)(inValues[0]));
            return this.BeginEmailAddressIsAvailable(emailAddress, callback, asyncState);
        }
        
        /// <summary>
        /// Same shape as the other bool operations: the result is boxed into Results[0] for the
        /// completion args.
        /// </summary>
        private object[] OnEndEmailAddressIsAvailable(System.IAsyncResult result) {
            bool retVal = this.EndEmailAddressIsAvailable(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Converts the base completion data into EmailAddressIsAvailableCompletedEventArgs,
        /// passing the Results array and error state through.
        /// </summary>
        private void OnEmailAddressIsAvailableCompleted(object state) {
            if ((this.EmailAddressIsAvailableCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                // Results is null when End threw, so the handler should check Error before relying
                // on a result.
                this.EmailAddressIsAvailableCompleted(this, new EmailAddressIsAvailableCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void EmailAddressIsAvailableAsync(string emailAddress) {
            this.EmailAddressIsAvailableAsync(emailAddress, null);
        }
        
        public void EmailAddressIsAvailableAsync(string emailAddress, object userState) {
            // Lazy delegate setup as for the other operations; the fields stay set for the life of
            // the client.
            if ((this.onBeginEmailAddressIsAvailableDelegate == null)) {
                this.onBeginEmailAddressIsAvailableDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginEmailAddressIsAvailable);
            }
            if ((this.onEndEmailAddressIsAvailableDelegate == null)) {
                this.onEndEmailAddressIsAvailableDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndEmailAddressIsAvailable);
            }
            if ((this.onEmailAddressIsAvailableCompletedDelegate == null)) {
                this.onEmailAddressIsAvailableCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnEmailAddressIsAvailableCompleted);
            }
            // A single-slot array: emailAddress at index 0.
            base.InvokeAsync(this.onBeginEmailAddressIsAvailableDelegate, new object[] {
                        emailAddress}, this.onEndEmailAddressIsAvailableDelegate, this.onEmailAddressIsAvailableCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call whose return value is the string produced by the service for this address
        /// and name.
        /// </summary>
        public string GenerateEmailActivationCode(string emailAddress, string fullName) {
            return base.Channel.GenerateEmailActivationCode(emailAddress, fullName);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGenerateEmailActivationCode(string emailAddress, string fullName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGenerateEmailActivationCode(emailAddress, fullName, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndGenerateEmailActivationCode(System.IAsyncResult result) {
            return base.Channel.EndGenerateEmailActivationCode(result);
        }
        
        /// <summary>
        /// Reads two positional slots. GenerateEmailActivationCodeAsync stores emailAddress at 0
        /// and fullName at 1; swapping either side silently swaps the arguments sent to the
        /// service.
        /// </summary>
        private System.IAsyncResult OnBeginGenerateEmailActivationCode(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string emailAddress = ((string)(inValues[0]));
            string fullName = ((string)(inValues[1]));
            return this.BeginGenerateEmailActivationCode(emailAddress, fullName, callback, asyncState);
        }
        
        /// <summary>
        /// The string result, possibly null if the service returns none, is wrapped as Results[0].
        /// </summary>
        private object[] OnEndGenerateEmailActivationCode(System.IAsyncResult result) {
            string retVal = this.EndGenerateEmailActivationCode(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raised with GenerateEmailActivationCodeCompletedEventArgs, which receives the
        /// one-element Results array built in OnEndGenerateEmailActivationCode.
        /// </summary>
        private void OnGenerateEmailActivationCodeCompleted(object state) {
            if ((this.GenerateEmailActivationCodeCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.GenerateEmailActivationCodeCompleted(this, new GenerateEmailActivationCodeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards both arguments with a null userState.
        /// </summary>
        public void GenerateEmailActivationCodeAsync(string emailAddress, string fullName) {
            this.GenerateEmailActivationCodeAsync(emailAddress, fullName, null);
        }
        
        public void GenerateEmailActivationCodeAsync(string emailAddress, string fullName, object userState) {
            if ((this.onBeginGenerateEmailActivationCodeDelegate == null)) {
                this.onBeginGenerateEmailActivationCodeDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginGenerateEmailActivationCode);
            }
            if ((this.onEndGenerateEmailActivationCodeDelegate == null)) {
                this.onEndGenerateEmailActivationCodeDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndGenerateEmailActivationCode);
            }
            if ((this.onGenerateEmailActivationCodeCompletedDelegate == null)) {
                this.onGenerateEmailActivationCodeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGenerateEmailActivationCodeCompleted);
            }
            // The array order emailAddress then fullName is what
            // OnBeginGenerateEmailActivationCode unpacks by index.
            base.InvokeAsync(this.onBeginGenerateEmailActivationCodeDelegate, new object[] {
                        emailAddress,
                        fullName}, this.onEndGenerateEmailActivationCodeDelegate, this.onGenerateEmailActivationCodeCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends the whole AccountDetails object in one call and returns the service's bool answer.
        /// </summary>
        public bool CreateAccount(RalleZa.Types.AccountDetails accountDetails) {
            return base.Channel.CreateAccount(accountDetails);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCreateAccount(RalleZa.Types.AccountDetails accountDetails, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateAccount(accountDetails, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndCreateAccount(System.IAsyncResult result) {
            return base.Channel.EndCreateAccount(result);
        }
        
        /// <summary>
        /// Unpacks the single argument CreateAccountAsync stored, then starts the channel call.
        /// </summary>
        private System.IAsyncResult OnBeginCreateAccount(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // The cast must name RalleZa.Types.AccountDetails, the type CreateAccountAsync
            // stored in slot 0. A null entry passes through to the service as null.
            RalleZa.Types.AccountDetails accountDetails = ((RalleZa.Types.AccountDetails)(inValues[0]));
            return this.BeginCreateAccount(accountDetails, callback, asyncState);
        }
        
        /// <summary>
        /// The service's bool is boxed into Results[0].
        /// </summary>
        private object[] OnEndCreateAccount(System.IAsyncResult result) {
            bool retVal = this.EndCreateAccount(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises CreateAccountCompleted with CreateAccountCompletedEventArgs built from the base
        /// completion data.
        /// </summary>
        private void OnCreateAccountCompleted(object state) {
            if ((this.CreateAccountCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.CreateAccountCompleted(this, new CreateAccountCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void CreateAccountAsync(RalleZa.Types.AccountDetails accountDetails) {
            this.CreateAccountAsync(accountDetails, null);
        }
        
        /// <summary>
        /// The same three-delegate pattern as the other Async methods, keyed to the CreateAccount
        /// handlers.
        /// </summary>
        public void CreateAccountAsync(RalleZa.Types.AccountDetails accountDetails, object userState) {
            if ((this.onBeginCreateAccountDelegate == null)) {
                this.onBeginCreateAccountDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginCreateAccount);
            }
            if ((this.onEndCreateAccountDelegate == null)) {
                this.onEndCreateAccountDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndCreateAccount);
            }
            if ((this.onCreateAccountCompletedDelegate == null)) {
                this.onCreateAccountCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateAccountCompleted);
            }
            // accountDetails goes into slot 0, the slot OnBeginCreateAccount casts.
            base.InvokeAsync(this.onBeginCreateAccountDelegate, new object[] {
                        accountDetails}, this.onEndCreateAccountDelegate, this.onCreateAccountCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Returns nothing. The blocking call still waits on the channel, and any exception from it
        /// reaches the caller.
        /// </summary>
        public void SendNotificationToDevice(string username, string password, string deviceIdentifier, string message, int badgeCount) {
            base.Channel.SendNotificationToDevice(username, password, deviceIdentifier, message, badgeCount);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSendNotificationToDevice(string username, string password, string deviceIdentifier, string message, int badgeCount, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSendNotificationToDevice(username, password, deviceIdentifier, message, badgeCount, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSendNotificationToDevice(System.IAsyncResult result) {
            base.Channel.EndSendNotificationToDevice(result);
        }
        
        /// <summary>
        /// Unpacks five positional slots in the order SendNotificationToDeviceAsync wrote them:
        /// username 0, password 1, deviceIdentifier 2, message 3, badgeCount 4.
        /// </summary>
        private System.IAsyncResult OnBeginSendNotificationToDevice(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string deviceIdentifier = ((string)(inValues[2]));
            string message = ((string)(inValues[3]));
            // badgeCount was boxed as an int when the array was built, so this unboxing cast
            // matches that type; for example a badge count of 3 goes in as a boxed 3 and comes
            // back out as 3.
            int badgeCount = ((int)(inValues[4]));
            return this.BeginSendNotificationToDevice(username, password, deviceIdentifier, message, badgeCount, callback, asyncState);
        }
        
        /// <summary>
        /// The operation returns nothing, so there are no results to carry.
        /// </summary>
        private object[] OnEndSendNotificationToDevice(System.IAsyncResult result) {
            this.EndSendNotificationToDevice(result);
            // Null Results here leaves the completed event with no result to read.
            return null;
        }
        
        /// <summary>
        /// Because there is no return value, plain AsyncCompletedEventArgs is used, carrying only
        /// Error, Cancelled and UserState.
        /// </summary>
        private void OnSendNotificationToDeviceCompleted(object state) {
            if ((this.SendNotificationToDeviceCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SendNotificationToDeviceCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards all five arguments with a null userState.
        /// </summary>
        public void SendNotificationToDeviceAsync(string username, string password, string deviceIdentifier, string message, int badgeCount) {
            this.SendNotificationToDeviceAsync(username, password, deviceIdentifier, message, badgeCount, null);
        }
        
        /// <summary>
        /// Lazily builds the SendNotificationToDevice delegates, then hands them to InvokeAsync.
        /// </summary>
        public void SendNotificationToDeviceAsync(string username, string password, string deviceIdentifier, string message, int badgeCount, object userState) {
            if ((this.onBeginSendNotificationToDeviceDelegate == null)) {
                this.onBeginSendNotificationToDeviceDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSendNotificationToDevice);
            }
            if ((this.onEndSendNotificationToDeviceDelegate == null)) {
                this.onEndSendNotificationToDeviceDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSendNotificationToDevice);
            }
            if ((this.onSendNotificationToDeviceCompletedDelegate == null)) {
                this.onSendNotificationToDeviceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSendNotificationToDeviceCompleted);
            }
            // Five slots in fixed order; badgeCount is boxed here and unboxed in
            // OnBeginSendNotificationToDevice.
            base.InvokeAsync(this.onBeginSendNotificationToDeviceDelegate, new object[] {
                        username,
                        password,
                        deviceIdentifier,
                        message,
                        badgeCount}, this.onEndSendNotificationToDeviceDelegate, this.onSendNotificationToDeviceCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Like SendNotificationToDevice but without a device identifier, and like it returns
        /// nothing.
        /// </summary>
        public void SendNotificationToAllDevices(string username, string password, string message, int badgeCount) {
            base.Channel.SendNotificationToAllDevices(username, password, message, badgeCount);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSendNotificationToAllDevices(string username, string password, string message, int badgeCount, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSendNotificationToAllDevices(username, password, message, badgeCount, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSendNotificationToAllDevices(System.IAsyncResult result) {
            base.Channel.EndSendNotificationToAllDevices(result);
        }
        
        /// <summary>
        /// Four slots: username 0, password 1, message 2, badgeCount 3, one fewer than the
        /// per-device form since there is no device identifier.
        /// </summary>
        private System.IAsyncResult OnBeginSendNotificationToAllDevices(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string message = ((string)(inValues[2]));
            // Unboxes the int stored at index 3 by SendNotificationToAllDevicesAsync.
            int badgeCount = ((int)(inValues[3]));
            return this.BeginSendNotificationToAllDevices(username, password, message, badgeCount, callback, asyncState);
        }
        
        /// <summary>
        /// Calls End only to complete the operation and surface errors; no result to return.
        /// </summary>
        private object[] OnEndSendNotificationToAllDevices(System.IAsyncResult result) {
            this.EndSendNotificationToAllDevices(result);
            return null;
        }
        
        /// <summary>
        /// Uses plain AsyncCompletedEventArgs, since the operation yields no value.
        /// </summary>
        private void OnSendNotificationToAllDevicesCompleted(object state) {
            if ((this.SendNotificationToAllDevicesCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SendNotificationToAllDevicesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void SendNotificationToAllDevicesAsync(string username, string password, string message, int badgeCount) {
            this.SendNotificationToAllDevicesAsync(username, password, message, badgeCount, null);
        }
        
        /// <summary>
        /// Same lazy delegate setup, for the all-devices operation.
        /// </summary>
        public void SendNotificationToAllDevicesAsync(string username, string password, string message, int badgeCount, object userState) {
            if ((this.onBeginSendNotificationToAllDevicesDelegate == null)) {
                this.onBeginSendNotificationToAllDevicesDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSendNotificationToAllDevices);
            }
            if ((this.onEndSendNotificationToAllDevicesDelegate == null)) {
                this.onEndSendNotificationToAllDevicesDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSendNotificationToAllDevices);
            }
            if ((this.onSendNotificationToAllDevicesCompletedDelegate == null)) {
                this.onSendNotificationToAllDevicesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSendNotificationToAllDevicesCompleted);
            }
            // The slot order here must stay in step with the indices read in
            // OnBeginSendNotificationToAllDevices.
            base.InvokeAsync(this.onBeginSendNotificationToAllDevicesDelegate, new object[] {
                        username,
                        password,
                        message,
                        badgeCount}, this.onEndSendNotificationToAllDevicesDelegate, this.onSendNotificationToAllDevicesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends a prebuilt Notification object with the credentials and returns the service's bool
        /// answer.
        /// </summary>
        public bool SendNotification(string username, string password, RalleZa.Types.Notification notification) {
            return base.Channel.SendNotification(username, password, notification);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSendNotification(string username, string password, RalleZa.Types.Notification notification, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSendNotification(username, password, notification, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndSendNotification(System.IAsyncResult result) {
            return base.Channel.EndSendNotification(result);
        }
        
        /// <summary>
        /// Unpacks username 0, password 1 and the Notification at 2.
        /// </summary>
        private System.IAsyncResult OnBeginSendNotification(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            // The Notification reference is cast back from slot 2; a null stored there passes
            // through as null.
            RalleZa.Types.Notification notification = ((RalleZa.Types.Notification)(inValues[2]));
            return this.BeginSendNotification(username, password, notification, callback, asyncState);
        }
        
        /// <summary>
        /// The bool result is boxed into Results[0].
        /// </summary>
        private object[] OnEndSendNotification(System.IAsyncResult result) {
            bool retVal = this.EndSendNotification(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises SendNotificationCompleted with typed args built from the base completion data.
        /// </summary>
        private void OnSendNotificationCompleted(object state) {
            if ((this.SendNotificationCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SendNotificationCompleted(this, new SendNotificationCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void SendNotificationAsync(string username, string password, RalleZa.Types.Notification notification) {
            this.SendNotificationAsync(username, password, notification, null);
        }
        
        /// <summary>
        /// Builds the SendNotification delegates on first use, then starts the call through
        /// InvokeAsync.
        /// </summary>
        public void SendNotificationAsync(string username, string password, RalleZa.Types.Notification notification, object userState) {
            if ((this.onBeginSendNotificationDelegate == null)) {
                this.onBeginSendNotificationDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSendNotification);
            }
            if ((this.onEndSendNotificationDelegate == null)) {
                this.onEndSendNotificationDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSendNotification);
            }
            if ((this.onSendNotificationCompletedDelegate == null)) {
                this.onSendNotificationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSendNotificationCompleted);
            }
            base.InvokeAsync(this.onBeginSendNotificationDelegate, new object[] {
                        username,
                        password,
                        notification}, this.onEndSendNotificationDelegate, this.onSendNotificationCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Six arguments, including a priority value and a computer identifier, passed directly to
        /// the service; returns its bool answer.
        /// </summary>
        public bool AddNotification(string username, string password, string notificationIdentifier, RalleZa.Types.NotificationPriority priority, string message, string computerIdentifier) {
            return base.Channel.AddNotification(username, password, notificationIdentifier, priority, message, computerIdentifier);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAddNotification(string username, string password, string notificationIdentifier, RalleZa.Types.NotificationPriority priority, string message, string computerIdentifier, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddNotification(username, password, notificationIdentifier, priority, message, computerIdentifier, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndAddNotification(System.IAsyncResult result) {
            return base.Channel.EndAddNotification(result);
        }
        
        /// <summary>
        /// Six slots in the order AddNotificationAsync writes them: username, password,
        /// notificationIdentifier, priority, message, computerIdentifier.
        /// </summary>
        private System.IAsyncResult OnBeginAddNotification(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string notificationIdentifier = ((string)(inValues[2]));
            // priority was boxed as a NotificationPriority value, so the unboxing cast to that
            // same type matches it.
            RalleZa.Types.NotificationPriority priority = ((RalleZa.Types.NotificationPriority)(inValues[3]));
            string message = ((string)(inValues[4]));
            string computerIdentifier = ((string)(inValues[5]));
            return this.BeginAddNotification(username, password, notificationIdentifier, priority, message, computerIdentifier, callback, asyncState);
        }
        
        /// <summary>
        /// The bool result is boxed into Results[0].
        /// </summary>
        private object[] OnEndAddNotification(System.IAsyncResult result) {
            bool retVal = this.EndAddNotification(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises AddNotificationCompleted with typed args built from the base completion data.
        /// </summary>
        private void OnAddNotificationCompleted(object state) {
            if ((this.AddNotificationCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.AddNotificationCompleted(this, new AddNotificationCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards all six arguments with a null userState.
        /// </summary>
        public void AddNotificationAsync(string username, string password, string notificationIdentifier, RalleZa.Types.NotificationPriority priority, string message, string computerIdentifier) {
            this.AddNotificationAsync(username, password, notificationIdentifier, priority, message, computerIdentifier, null);
        }
        
        /// <summary>
        /// Lazily builds the AddNotification delegates and starts the call.
        /// </summary>
        public void AddNotificationAsync(string username, string password, string notificationIdentifier, RalleZa.Types.NotificationPriority priority, string message, string computerIdentifier, object userState) {
            if ((this.onBeginAddNotificationDelegate == null)) {
                this.onBeginAddNotificationDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginAddNotification);
            }
            if ((this.onEndAddNotificationDelegate == null)) {
                this.onEndAddNotificationDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndAddNotification);
            }
            if ((this.onAddNotificationCompletedDelegate == null)) {
                this.onAddNotificationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddNotificationCompleted);
            }
            // Slot order here must match the indices in OnBeginAddNotification.
            base.InvokeAsync(this.onBeginAddNotificationDelegate, new object[] {
                        username,
                        password,
                        notificationIdentifier,
                        priority,
                        message,
                        computerIdentifier}, this.onEndAddNotificationDelegate, this.onAddNotificationCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Same as AddNotification plus a title, which sits between priority and message in the
        /// parameter list.
        /// </summary>
        public bool AddNotificationWithTitle(string username, string password, string notificationIdentifier, RalleZa.Types.NotificationPriority priority, string title, string message, string computerIdentifier) {
            return base.Channel.AddNotificationWithTitle(username, password, notificationIdentifier, priority, title, message, computerIdentifier);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAddNotificationWithTitle(string username, string password, string notificationIdentifier, RalleZa.Types.NotificationPriority priority, string title, string message, string computerIdentifier, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddNotificationWithTitle(username, password, notificationIdentifier, priority, title, message, computerIdentifier, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndAddNotificationWithTitle(System.IAsyncResult result) {
            return base.Channel.EndAddNotificationWithTitle(result);
        }
        
        /// <summary>
        /// Seven slots. Adding title at index 4 shifts message to 5 and computerIdentifier to 6,
        /// compared with AddNotification's 4 and 5, so the two unpackers are not interchangeable.
        /// </summary>
        private System.IAsyncResult OnBeginAddNotificationWithTitle(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string notificationIdentifier = ((string)(inValues[2]));
            RalleZa.Types.NotificationPriority priority = ((RalleZa.Types.NotificationPriority)(inValues[3]));
            string title = ((string)(inValues[4]));
            string message = ((string)(inValues[5]));
            string computerIdentifier = ((string)(inValues[6]));
            return this.BeginAddNotificationWithTitle(username, password, notificationIdentifier, priority, title, message, computerIdentifier, callback, asyncState);
        }
        
        /// <summary>
        /// The bool result is boxed into Results[0].
        /// </summary>
        private object[] OnEndAddNotificationWithTitle(System.IAsyncResult result) {
            bool retVal = this.EndAddNotificationWithTitle(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises AddNotificationWithTitleCompleted with typed args built from the base completion
        /// data.
        /// </summary>
        private void OnAddNotificationWithTitleCompleted(object state) {
            if ((this.AddNotificationWithTitleCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.AddNotificationWithTitleCompleted(this, new AddNotificationWithTitleCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards all seven arguments with a null userState.
        /// </summary>
        public void AddNotificationWithTitleAsync(string username, string password, string notificationIdentifier, RalleZa.Types.NotificationPriority priority, string title, string message, string computerIdentifier) {
            this.AddNotificationWithTitleAsync(username, password, notificationIdentifier, priority, title, message, computerIdentifier, null);
        }
        
        /// <summary>
        /// Lazily builds the delegates for the titled variant and starts the call.
        /// </summary>
        public void AddNotificationWithTitleAsync(string username, string password, string notificationIdentifier, RalleZa.Types.NotificationPriority priority, string title, string message, string computerIdentifier, object userState) {
            if ((this.onBeginAddNotificationWithTitleDelegate == null)) {
                this.onBeginAddNotificationWithTitleDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginAddNotificationWithTitle);
            }
            if ((this.onEndAddNotificationWithTitleDelegate == null)) {
                this.onEndAddNotificationWithTitleDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndAddNotificationWithTitle);
            }
            if ((this.onAddNotificationWithTitleCompletedDelegate == null)) {
                this.onAddNotificationWithTitleCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddNotificationWithTitleCompleted);
            }
            // Title is written at index 4, the position OnBeginAddNotificationWithTitle reads it
            // from.
            base.InvokeAsync(this.onBeginAddNotificationWithTitleDelegate, new object[] {
                        username,
                        password,
                        notificationIdentifier,
                        priority,
                        title,
                        message,
                        computerIdentifier}, this.onEndAddNotificationWithTitleDelegate, this.onAddNotificationWithTitleCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Returns the service's array of Notification objects for these credentials.
        /// </summary>
        public RalleZa.Types.Notification[] GetCurrentNotifications(string username, string password) {
            return base.Channel.GetCurrentNotifications(username, password);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetCurrentNotifications(string username, string password, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCurrentNotifications(username, password, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RalleZa.Types.Notification[] EndGetCurrentNotifications(System.IAsyncResult result) {
            return base.Channel.EndGetCurrentNotifications(result);
        }
        
        /// <summary>
        /// Two slots: username 0 and password 1.
        /// </summary>
        private System.IAsyncResult OnBeginGetCurrentNotifications(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            return this.BeginGetCurrentNotifications(username, password, callback, asyncState);
        }
        
        /// <summary>
        /// The whole array becomes the single element Results[0]; it is not spread across Results,
        /// so a list of five notifications still yields a one-element Results array.
        /// </summary>
        private object[] OnEndGetCurrentNotifications(System.IAsyncResult result) {
            RalleZa.Types.Notification[] retVal = this.EndGetCurrentNotifications(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetCurrentNotificationsCompleted with typed args built from the one-element
        /// Results array.
        /// </summary>
        private void OnGetCurrentNotificationsCompleted(object state) {
            if ((this.GetCurrentNotificationsCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCurrentNotificationsCompleted(this, new GetCurrentNotificationsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetCurrentNotificationsAsync(string username, string password) {
            this.GetCurrentNotificationsAsync(username, password, null);
        }
        
        /// <summary>
        /// Lazily builds the GetCurrentNotifications delegates and starts the call.
        /// </summary>
        public void GetCurrentNotificationsAsync(string username, string password, object userState) {
            if ((this.onBeginGetCurrentNotificationsDelegate == null)) {
                this.onBeginGetCurrentNotificationsDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginGetCurrentNotifications);
            }
            if ((this.onEndGetCurrentNotificationsDelegate == null)) {
                this.onEndGetCurrentNotificationsDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndGetCurrentNotifications);
            }
            if ((this.onGetCurrentNotificationsCompletedDelegate == null)) {
                this.onGetCurrentNotificationsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCurrentNotificationsCompleted);
            }
            // username and password are stored in the order OnBeginGetCurrentNotifications reads
            // them.
            base.InvokeAsync(this.onBeginGetCurrentNotificationsDelegate, new object[] {
                        username,
                        password}, this.onEndGetCurrentNotificationsDelegate, this.onGetCurrentNotificationsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Like GetCurrentNotifications, narrowed by a computer identifier sent as a third
        /// argument.
        /// </summary>
        public RalleZa.Types.Notification[] GetCurrentNotificationsForComputer(string username, string password, string computerIdentifier) {
            return base.Channel.GetCurrentNotificationsForComputer(username, password, computerIdentifier);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetCurrentNotificationsForComputer(string username, string password, string computerIdentifier, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCurrentNotificationsForComputer(username, password, computerIdentifier, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RalleZa.Types.Notification[] EndGetCurrentNotificationsForComputer(System.IAsyncResult result) {
            return base.Channel.EndGetCurrentNotificationsForComputer(result);
        }
        
        /// <summary>
        /// Three slots: username 0, password 1, computerIdentifier 2.
        /// </summary>
        private System.IAsyncResult OnBeginGetCurrentNotificationsForComputer(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            return this.BeginGetCurrentNotificationsForComputer(username, password, computerIdentifier, callback, asyncState);
        }
        
        /// <summary>
        /// As with GetCurrentNotifications, the array is stored whole as Results[0].
        /// </summary>
        private object[] OnEndGetCurrentNotificationsForComputer(System.IAsyncResult result) {
            RalleZa.Types.Notification[] retVal = this.EndGetCurrentNotificationsForComputer(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetCurrentNotificationsForComputerCompleted with typed args built from the base
        /// completion data.
        /// </summary>
        private void OnGetCurrentNotificationsForComputerCompleted(object state) {
            if ((this.GetCurrentNotificationsForComputerCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCurrentNotificationsForComputerCompleted(this, new GetCurrentNotificationsForComputerCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards the three arguments with a null userState to the overload that also takes a
        /// userState.
        /// </summary>
        public void GetCurrentNotificationsForComputerAsync(string username, string password, string computerIdentifier) {
            this.GetCurrentNotificationsForComputerAsync(username, password, computerIdentifier, null);
        }
    }
}

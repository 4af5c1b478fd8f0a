#pragma warning disable 1591

namespace RalleZa.Service.ServerService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class ServerClient : System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>, RalleZa.Service.ServerService.IServer
    {
        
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
        
        private System.IAsyncResult OnBeginChangeEmailAddress(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string activationCode = ((string)(inValues[2]));
            string newEmailAddress = ((string)(inValues[3]));
            return this.BeginChangeEmailAddress(username, password, activationCode, newEmailAddress, callback, asyncState);
        }
        
        private object[] OnEndChangeEmailAddress(System.IAsyncResult result) {
            bool retVal = this.EndChangeEmailAddress(result);
            return new object[] {
                    retVal};
        }
        
        private void OnChangeEmailAddressCompleted(object state) {
            if ((this.ChangeEmailAddressCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.ChangeEmailAddressCompleted(this, new ChangeEmailAddressCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ChangeEmailAddressAsync(string username, string password, string activationCode, string newEmailAddress) {
            this.ChangeEmailAddressAsync(username, password, activationCode, newEmailAddress, null);
        }
        
        public void ChangeEmailAddressAsync(string username, string password, string activationCode, string newEmailAddress, object userState) {
            if ((this.onBeginChangeEmailAddressDelegate == null)) {
                this.onBeginChangeEmailAddressDelegate = new BeginOperationDelegate(this.OnBeginChangeEmailAddress);
            }
            if ((this.onEndChangeEmailAddressDelegate == null)) {
                this.onEndChangeEmailAddressDelegate = new EndOperationDelegate(this.OnEndChangeEmailAddress);
            }
            if ((this.onChangeEmailAddressCompletedDelegate == null)) {
                this.onChangeEmailAddressCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnChangeEmailAddressCompleted);
            }
            base.InvokeAsync(this.onBeginChangeEmailAddressDelegate, new object[] {
                        username,
                        password,
                        activationCode,
                        newEmailAddress}, this.onEndChangeEmailAddressDelegate, this.onChangeEmailAddressCompletedDelegate, userState);
        }
        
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
        
        private System.IAsyncResult OnBeginUsernameIsAvailable(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            return this.BeginUsernameIsAvailable(username, callback, asyncState);
        }
        
        private object[] OnEndUsernameIsAvailable(System.IAsyncResult result) {
            bool retVal = this.EndUsernameIsAvailable(result);
            return new object[] {
                    retVal};
        }
        
        private void OnUsernameIsAvailableCompleted(object state) {
            if ((this.UsernameIsAvailableCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.UsernameIsAvailableCompleted(this, new UsernameIsAvailableCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UsernameIsAvailableAsync(string username) {
            this.UsernameIsAvailableAsync(username, null);
        }
        
        public void UsernameIsAvailableAsync(string username, object userState) {
            if ((this.onBeginUsernameIsAvailableDelegate == null)) {
                this.onBeginUsernameIsAvailableDelegate = new BeginOperationDelegate(this.OnBeginUsernameIsAvailable);
            }
            if ((this.onEndUsernameIsAvailableDelegate == null)) {
                this.onEndUsernameIsAvailableDelegate = new EndOperationDelegate(this.OnEndUsernameIsAvailable);
            }
            if ((this.onUsernameIsAvailableCompletedDelegate == null)) {
                this.onUsernameIsAvailableCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUsernameIsAvailableCompleted);
            }
            base.InvokeAsync(this.onBeginUsernameIsAvailableDelegate, new object[] {
                        username}, this.onEndUsernameIsAvailableDelegate, this.onUsernameIsAvailableCompletedDelegate, userState);
        }
        
        public bool EmailAddressIsAvailable(string emailAddress) {
            return base.Channel.EmailAddressIsAvailable(emailAddress);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginEmailAddressIsAvailable(string emailAddress, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginEmailAddressIsAvailable(emailAddress, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndEmailAddressIsAvailable(System.IAsyncResult result) {
            return base.Channel.EndEmailAddressIsAvailable(result);
        }
        
        private System.IAsyncResult OnBeginEmailAddressIsAvailable(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string emailAddress = ((string)(inValues[0]));
            return this.BeginEmailAddressIsAvailable(emailAddress, callback, asyncState);
        }
        
        private object[] OnEndEmailAddressIsAvailable(System.IAsyncResult result) {
            bool retVal = this.EndEmailAddressIsAvailable(result);
            return new object[] {
                    retVal};
        }
        
        private void OnEmailAddressIsAvailableCompleted(object state) {
            if ((this.EmailAddressIsAvailableCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.EmailAddressIsAvailableCompleted(this, new EmailAddressIsAvailableCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void EmailAddressIsAvailableAsync(string emailAddress) {
            this.EmailAddressIsAvailableAsync(emailAddress, null);
        }
        
        public void EmailAddressIsAvailableAsync(string emailAddress, object userState) {
            if ((this.onBeginEmailAddressIsAvailableDelegate == null)) {
                this.onBeginEmailAddressIsAvailableDelegate = new BeginOperationDelegate(this.OnBeginEmailAddressIsAvailable);
            }
            if ((this.onEndEmailAddressIsAvailableDelegate == null)) {
                this.onEndEmailAddressIsAvailableDelegate = new EndOperationDelegate(this.OnEndEmailAddressIsAvailable);
            }
            if ((this.onEmailAddressIsAvailableCompletedDelegate == null)) {
                this.onEmailAddressIsAvailableCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnEmailAddressIsAvailableCompleted);
            }
            base.InvokeAsync(this.onBeginEmailAddressIsAvailableDelegate, new object[] {
                        emailAddress}, this.onEndEmailAddressIsAvailableDelegate, this.onEmailAddressIsAvailableCompletedDelegate, userState);
        }
        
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
        
        private System.IAsyncResult OnBeginGenerateEmailActivationCode(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string emailAddress = ((string)(inValues[0]));
            string fullName = ((string)(inValues[1]));
            return this.BeginGenerateEmailActivationCode(emailAddress, fullName, callback, asyncState);
        }
        
        private object[] OnEndGenerateEmailActivationCode(System.IAsyncResult result) {
            string retVal = this.EndGenerateEmailActivationCode(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGenerateEmailActivationCodeCompleted(object state) {
            if ((this.GenerateEmailActivationCodeCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.GenerateEmailActivationCodeCompleted(this, new GenerateEmailActivationCodeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GenerateEmailActivationCodeAsync(string emailAddress, string fullName) {
            this.GenerateEmailActivationCodeAsync(emailAddress, fullName, null);
        }
        
        public void GenerateEmailActivationCodeAsync(string emailAddress, string fullName, object userState) {
            if ((this.onBeginGenerateEmailActivationCodeDelegate == null)) {
                this.onBeginGenerateEmailActivationCodeDelegate = new BeginOperationDelegate(this.OnBeginGenerateEmailActivationCode);
            }
            if ((this.onEndGenerateEmailActivationCodeDelegate == null)) {
                this.onEndGenerateEmailActivationCodeDelegate = new EndOperationDelegate(this.OnEndGenerateEmailActivationCode);
            }
            if ((this.onGenerateEmailActivationCodeCompletedDelegate == null)) {
                this.onGenerateEmailActivationCodeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGenerateEmailActivationCodeCompleted);
            }
            base.InvokeAsync(this.onBeginGenerateEmailActivationCodeDelegate, new object[] {
                        emailAddress,
                        fullName}, this.onEndGenerateEmailActivationCodeDelegate, this.onGenerateEmailActivationCodeCompletedDelegate, userState);
        }
        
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
        
        private System.IAsyncResult OnBeginCreateAccount(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RalleZa.Types.AccountDetails accountDetails = ((RalleZa.Types.AccountDetails)(inValues[0]));
            return this.BeginCreateAccount(accountDetails, callback, asyncState);
        }
        
        private object[] OnEndCreateAccount(System.IAsyncResult result) {
            bool retVal = this.EndCreateAccount(result);
            return new object[] {
                    retVal};
        }
        
        private void OnCreateAccountCompleted(object state) {
            if ((this.CreateAccountCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.CreateAccountCompleted(this, new CreateAccountCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CreateAccountAsync(RalleZa.Types.AccountDetails accountDetails) {
            this.CreateAccountAsync(accountDetails, null);
        }
        
        public void CreateAccountAsync(RalleZa.Types.AccountDetails accountDetails, object userState) {
            if ((this.onBeginCreateAccountDelegate == null)) {
                this.onBeginCreateAccountDelegate = new BeginOperationDelegate(this.OnBeginCreateAccount);
            }
            if ((this.onEndCreateAccountDelegate == null)) {
                this.onEndCreateAccountDelegate = new EndOperationDelegate(this.OnEndCreateAccount);
            }
            if ((this.onCreateAccountCompletedDelegate == null)) {
                this.onCreateAccountCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateAccountCompleted);
            }
            base.InvokeAsync(this.onBeginCreateAccountDelegate, new object[] {
                        accountDetails}, this.onEndCreateAccountDelegate, this.onCreateAccountCompletedDelegate, userState);
        }
        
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
        
        private System.IAsyncResult OnBeginSendNotificationToDevice(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string deviceIdentifier = ((string)(inValues[2]));
            string message = ((string)(inValues[3]));
            int badgeCount = ((int)(inValues[4]));
            return this.BeginSendNotificationToDevice(username, password, deviceIdentifier, message, badgeCount, callback, asyncState);
        }
        
        private object[] OnEndSendNotificationToDevice(System.IAsyncResult result) {
            this.EndSendNotificationToDevice(result);
            return null;
        }
        
        private void OnSendNotificationToDeviceCompleted(object state) {
            if ((this.SendNotificationToDeviceCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SendNotificationToDeviceCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SendNotificationToDeviceAsync(string username, string password, string deviceIdentifier, string message, int badgeCount) {
            this.SendNotificationToDeviceAsync(username, password, deviceIdentifier, message, badgeCount, null);
        }
        
        public void SendNotificationToDeviceAsync(string username, string password, string deviceIdentifier, string message, int badgeCount, object userState) {
            if ((this.onBeginSendNotificationToDeviceDelegate == null)) {
                this.onBeginSendNotificationToDeviceDelegate = new BeginOperationDelegate(this.OnBeginSendNotificationToDevice);
            }
            if ((this.onEndSendNotificationToDeviceDelegate == null)) {
                this.onEndSendNotificationToDeviceDelegate = new EndOperationDelegate(this.OnEndSendNotificationToDevice);
            }
            if ((this.onSendNotificationToDeviceCompletedDelegate == null)) {
                this.onSendNotificationToDeviceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSendNotificationToDeviceCompleted);
            }
            base.InvokeAsync(this.onBeginSendNotificationToDeviceDelegate, new object[] {
                        username,
                        password,
                        deviceIdentifier,
                        message,
                        badgeCount}, this.onEndSendNotificationToDeviceDelegate, this.onSendNotificationToDeviceCompletedDelegate, userState);
        }
        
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
        
        private System.IAsyncResult OnBeginSendNotificationToAllDevices(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string message = ((string)(inValues[2]));
            int badgeCount = ((int)(inValues[3]));
            return this.BeginSendNotificationToAllDevices(username, password, message, badgeCount, callback, asyncState);
        }
        
        private object[] OnEndSendNotificationToAllDevices(System.IAsyncResult result) {
            this.EndSendNotificationToAllDevices(result);
            return null;
        }
        
        private void OnSendNotificationToAllDevicesCompleted(object state) {
            if ((this.SendNotificationToAllDevicesCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SendNotificationToAllDevicesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SendNotificationToAllDevicesAsync(string username, string password, string message, int badgeCount) {
            this.SendNotificationToAllDevicesAsync(username, password, message, badgeCount, null);
        }
        
        public void SendNotificationToAllDevicesAsync(string username, string password, string message, int badgeCount, object userState) {
            if ((this.onBeginSendNotificationToAllDevicesDelegate == null)) {
                this.onBeginSendNotificationToAllDevicesDelegate = new BeginOperationDelegate(this.OnBeginSendNotificationToAllDevices);
            }
            if ((this.onEndSendNotificationToAllDevicesDelegate == null)) {
                this.onEndSendNotificationToAllDevicesDelegate = new EndOperationDelegate(this.OnEndSendNotificationToAllDevices);
            }
            if ((this.onSendNotificationToAllDevicesCompletedDelegate == null)) {
                this.onSendNotificationToAllDevicesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSendNotificationToAllDevicesCompleted);
            }
            base.InvokeAsync(this.onBeginSendNotificationToAllDevicesDelegate, new object[] {
                        username,
                        password,
                        message,
                        badgeCount}, this.onEndSendNotificationToAllDevicesDelegate, this.onSendNotificationToAllDevicesCompletedDelegate, userState);
        }
        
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
        
        private System.IAsyncResult OnBeginSendNotification(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            RalleZa.Types.Notification notification = ((RalleZa.Types.Notification)(inValues[2]));
            return this.BeginSendNotification(username, password, notification, callback, asyncState);
        }
        
        private object[] OnEndSendNotification(System.IAsyncResult result) {
            bool retVal = this.EndSendNotification(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSendNotificationCompleted(object state) {
            if ((this.SendNotificationCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SendNotificationCompleted(this, new SendNotificationCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SendNotificationAsync(string username, string password, RalleZa.Types.Notification notification) {
            this.SendNotificationAsync(username, password, notification, null);
        }
        
        public void SendNotificationAsync(string username, string password, RalleZa.Types.Notification notification, object userState) {
            if ((this.onBeginSendNotificationDelegate == null)) {
                this.onBeginSendNotificationDelegate = new BeginOperationDelegate(this.OnBeginSendNotification);
            }
            if ((this.onEndSendNotificationDelegate == null)) {
                this.onEndSendNotificationDelegate = new EndOperationDelegate(this.OnEndSendNotification);
            }
            if ((this.onSendNotificationCompletedDelegate == null)) {
                this.onSendNotificationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSendNotificationCompleted);
            }
            base.InvokeAsync(this.onBeginSendNotificationDelegate, new object[] {
                        username,
                        password,
                        notification}, this.onEndSendNotificationDelegate, this.onSendNotificationCompletedDelegate, userState);
        }
        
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
        
        private System.IAsyncResult OnBeginAddNotification(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string notificationIdentifier = ((string)(inValues[2]));
            RalleZa.Types.NotificationPriority priority = ((RalleZa.Types.NotificationPriority)(inValues[3]));
            string message = ((string)(inValues[4]));
            string computerIdentifier = ((string)(inValues[5]));
            return this.BeginAddNotification(username, password, notificationIdentifier, priority, message, computerIdentifier, callback, asyncState);
        }
        
        private object[] OnEndAddNotification(System.IAsyncResult result) {
            bool retVal = this.EndAddNotification(result);
            return new object[] {
                    retVal};
        }
        
        private void OnAddNotificationCompleted(object state) {
            if ((this.AddNotificationCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.AddNotificationCompleted(this, new AddNotificationCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AddNotificationAsync(string username, string password, string notificationIdentifier, RalleZa.Types.NotificationPriority priority, string message, string computerIdentifier) {
            this.AddNotificationAsync(username, password, notificationIdentifier, priority, message, computerIdentifier, null);
        }
        
        public void AddNotificationAsync(string username, string password, string notificationIdentifier, RalleZa.Types.NotificationPriority priority, string message, string computerIdentifier, object userState) {
            if ((this.onBeginAddNotificationDelegate == null)) {
                this.onBeginAddNotificationDelegate = new BeginOperationDelegate(this.OnBeginAddNotification);
            }
            if ((this.onEndAddNotificationDelegate == null)) {
                this.onEndAddNotificationDelegate = new EndOperationDelegate(this.OnEndAddNotification);
            }
            if ((this.onAddNotificationCompletedDelegate == null)) {
                this.onAddNotificationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddNotificationCompleted);
            }
            base.InvokeAsync(this.onBeginAddNotificationDelegate, new object[] {
                        username,
                        password,
                        notificationIdentifier,
                        priority,
                        message,
                        computerIdentifier}, this.onEndAddNotificationDelegate, this.onAddNotificationCompletedDelegate, userState);
        }
        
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
        
        private object[] OnEndAddNotificationWithTitle(System.IAsyncResult result) {
            bool retVal = this.EndAddNotificationWithTitle(result);
            return new object[] {
                    retVal};
        }
        
        private void OnAddNotificationWithTitleCompleted(object state) {
            if ((this.AddNotificationWithTitleCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.AddNotificationWithTitleCompleted(this, new AddNotificationWithTitleCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AddNotificationWithTitleAsync(string username, string password, string notificationIdentifier, RalleZa.Types.NotificationPriority priority, string title, string message, string computerIdentifier) {
            this.AddNotificationWithTitleAsync(username, password, notificationIdentifier, priority, title, message, computerIdentifier, null);
        }
        
        public void AddNotificationWithTitleAsync(string username, string password, string notificationIdentifier, RalleZa.Types.NotificationPriority priority, string title, string message, string computerIdentifier, object userState) {
            if ((this.onBeginAddNotificationWithTitleDelegate == null)) {
                this.onBeginAddNotificationWithTitleDelegate = new BeginOperationDelegate(this.OnBeginAddNotificationWithTitle);
            }
            if ((this.onEndAddNotificationWithTitleDelegate == null)) {
                this.onEndAddNotificationWithTitleDelegate = new EndOperationDelegate(this.OnEndAddNotificationWithTitle);
            }
            if ((this.onAddNotificationWithTitleCompletedDelegate == null)) {
                this.onAddNotificationWithTitleCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddNotificationWithTitleCompleted);
            }
            base.InvokeAsync(this.onBeginAddNotificationWithTitleDelegate, new object[] {
                        username,
                        password,
                        notificationIdentifier,
                        priority,
                        title,
                        message,
                        computerIdentifier}, this.onEndAddNotificationWithTitleDelegate, this.onAddNotificationWithTitleCompletedDelegate, userState);
        }
        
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
        
        private System.IAsyncResult OnBeginGetCurrentNotifications(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            return this.BeginGetCurrentNotifications(username, password, callback, asyncState);
        }
        
        private object[] OnEndGetCurrentNotifications(System.IAsyncResult result) {
            RalleZa.Types.Notification[] retVal = this.EndGetCurrentNotifications(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCurrentNotificationsCompleted(object state) {
            if ((this.GetCurrentNotificationsCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCurrentNotificationsCompleted(this, new GetCurrentNotificationsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCurrentNotificationsAsync(string username, string password) {
            this.GetCurrentNotificationsAsync(username, password, null);
        }
    }
}

#pragma warning restore 1591

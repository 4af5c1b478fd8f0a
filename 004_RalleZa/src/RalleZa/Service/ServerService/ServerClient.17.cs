/*
 * Forwards each IServer operation to the WCF channel held by ClientBase<IServer>, in three styles:
 * a blocking call, a Begin/End pair, and an event-based Async call. The event-based path runs
 * through ClientBase.InvokeAsync. The public Async method packs its arguments into an object
 * array, and a private OnBegin method unpacks that array by position and calls the Begin method. A
 * private OnEnd method calls the End method and wraps any return value in a one-element array. A
 * private On...Completed method turns the base class's completion args into the operation's own
 * event args and raises its Completed event, and the begin, end and completed delegates for each
 * operation are stored in fields, built on first use and reused afterwards.
 */
namespace RalleZa.Service.ServerService
{
    using System.ComponentModel;
    using System.ServiceModel;
    using RalleZa.Types;

    public partial class ServerClient : System.ServiceModel.ClientBase<IServer>, IServer
    {
        #region Implementation of IServer
        /// <summary>
        /// Starts GetAssociatedAccounts without blocking. The outcome reaches the caller only
        /// through the handler bound to the completed delegate, never as a return value. userState
        /// is handed back unchanged in the completion args, so a caller with several calls in
        /// flight can tell them apart.
        /// </summary>
        public void GetAssociatedAccountsAsync(string username, string password, object userState)
        {
            // Each delegate is created only while its field is null. The first Async call on this
            // instance binds the field, and every later call reuses that same delegate object
            // instead of allocating a new one.
            if ((this.onBeginGetAssociatedAccountsDelegate == null))
            {
                this.onBeginGetAssociatedAccountsDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginGetAssociatedAccounts);
            }
            if ((this.onEndGetAssociatedAccountsDelegate == null))
            {
                this.onEndGetAssociatedAccountsDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndGetAssociatedAccounts);
            }
            // The completed delegate is a SendOrPostCallback because InvokeAsync posts the
            // completion through a SendOrPostCallback rather than calling the handler directly
            // from the I/O thread.
            if ((this.onGetAssociatedAccountsCompletedDelegate == null))
            {
                this.onGetAssociatedAccountsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAssociatedAccountsCompleted);
            }
            // InvokeAsync calls the begin delegate with this array, then calls the end delegate to
            // collect results when the channel finishes. It then posts the completed delegate to
            // the synchronization context captured at this call, so handlers run on the UI thread
            // when the call was started there. The order username, password must match the indexes
            // that the matching OnBegin method reads.
            base.InvokeAsync(this.onBeginGetAssociatedAccountsDelegate, new object[]
            {
                    username,
                    password}, this.onEndGetAssociatedAccountsDelegate, this.onGetAssociatedAccountsCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocks until the server replies and returns the server's boolean as it is. Faults and
        /// transport errors are thrown by the channel call rather than turned into false.
        /// </summary>
        public bool SetAssociatedAccounts(string username, string password, AssociatedAccount[] associatedAccounts)
        {
            return this.Channel.SetAssociatedAccounts(username, password, associatedAccounts);
        }

        /// <summary>
        /// EditorBrowsableState.Advanced hides this member from basic IntelliSense listings. The
        /// returned IAsyncResult must later be passed to EndSetAssociatedAccounts to get the
        /// boolean.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetAssociatedAccounts(string username, string password, AssociatedAccount[] associatedAccounts, System.AsyncCallback callback, object asyncState)
        {
            return this.Channel.BeginSetAssociatedAccounts(username, password, associatedAccounts, callback, asyncState);
        }

        /// <summary>
        /// Completes a call started by BeginSetAssociatedAccounts. It blocks if the call has not
        /// finished yet, and any error from the operation is thrown here rather than in the Begin
        /// method.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndSetAssociatedAccounts(System.IAsyncResult result)
        {
            return this.Channel.EndSetAssociatedAccounts(result);
        }

        /// <summary>
        /// InvokeAsync calls this with the array built in SetAssociatedAccountsAsync, where index 0
        /// is username, 1 is password and 2 is the account array. Reordering either side swaps
        /// values or makes a cast throw.
        /// </summary>
        private System.IAsyncResult OnBeginSetAssociatedAccounts(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            // A null array passes this cast and is sent to the server as null.
            AssociatedAccount[] associatedAccounts = ((AssociatedAccount[])(inValues[2]));
            return this.BeginSetAssociatedAccounts(username, password, associatedAccounts, callback, asyncState);
        }

        /// <summary>
        /// Runs after the channel call completes. Wrapping retVal in a one-element array lets
        /// InvokeAsync pass it on as Results, with the boolean at index 0. If
        /// EndSetAssociatedAccounts throws, InvokeAsync records the exception as Error, and Results
        /// is not filled from this method.
        /// </summary>
        private object[] OnEndSetAssociatedAccounts(System.IAsyncResult result)
        {
            bool retVal = this.EndSetAssociatedAccounts(result);
            return new object[]
            {
                    retVal};
        }

        /// <summary>
        /// state is the InvokeAsyncCompletedEventArgs that InvokeAsync posts. When nothing is
        /// subscribed to SetAssociatedAccountsCompleted, the outcome, including any error, is
        /// discarded with no exception raised.
        /// </summary>
        private void OnSetAssociatedAccountsCompleted(object state)
        {
            if ((this.SetAssociatedAccountsCompleted != null))
            {
                // The event field is read twice, once in the null check and once in the call. A
                // handler removed on another thread between the two reads would leave a null
                // delegate to invoke.
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                // Results, Error, Cancelled and UserState are copied into the operation's own args
                // type. The handler then receives the result together with the state object given
                // to SetAssociatedAccountsAsync.
                this.SetAssociatedAccountsCompleted(this, new SetAssociatedAccountsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Convenience overload that starts the call with a null userState. Completion args then
        /// carry null as UserState.
        /// </summary>
        public void SetAssociatedAccountsAsync(string username, string password, AssociatedAccount[] associatedAccounts)
        {
            this.SetAssociatedAccountsAsync(username, password, associatedAccounts, null);
        }

        public void SetAssociatedAccountsAsync(string username, string password, AssociatedAccount[] associatedAccounts, object userState)
        {
            // Uses the same lazy binding as GetAssociatedAccountsAsync, with three fields of its
            // own for the begin, end and completed delegates of SetAssociatedAccounts.
            if ((this.onBeginSetAssociatedAccountsDelegate == null))
            {
                this.onBeginSetAssociatedAccountsDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetAssociatedAccounts);
            }
            if ((this.onEndSetAssociatedAccountsDelegate == null))
            {
                this.onEndSetAssociatedAccountsDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetAssociatedAccounts);
            }
            if ((this.onSetAssociatedAccountsCompletedDelegate == null))
            {
                this.onSetAssociatedAccountsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetAssociatedAccountsCompleted);
            }
            // The array order username, password, associatedAccounts matches indexes 0 to 2 read
            // in OnBeginSetAssociatedAccounts.
            base.InvokeAsync(this.onBeginSetAssociatedAccountsDelegate, new object[]
            {
                    username,
                    password,
                    associatedAccounts}, this.onEndSetAssociatedAccountsDelegate, this.onSetAssociatedAccountsCompletedDelegate, userState);
        }

        /// <summary>
        /// Sends the username, email address, computer identifier and request code in one blocking
        /// call and returns the boolean the server replies with.
        /// </summary>
        public bool SendPasswordResetCode(string username, string emailAddress, string computerIdentifier, string requestCode)
        {
            return this.Channel.SendPasswordResetCode(username, emailAddress, computerIdentifier, requestCode);
        }

        /// <summary>
        /// Starts the same request without blocking. The caller owns the IAsyncResult and must pass
        /// it to EndSendPasswordResetCode.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSendPasswordResetCode(string username, string emailAddress, string computerIdentifier, string requestCode, System.AsyncCallback callback, object asyncState)
        {
            return this.Channel.BeginSendPasswordResetCode(username, emailAddress, computerIdentifier, requestCode, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndSendPasswordResetCode(System.IAsyncResult result)
        {
            return this.Channel.EndSendPasswordResetCode(result);
        }

        /// <summary>
        /// The four strings arrive in the order SendPasswordResetCodeAsync packs them. Because
        /// every entry is a string, swapping two would not fail a cast but would silently send
        /// wrong values, for example an email address in the computerIdentifier slot.
        /// </summary>
        private System.IAsyncResult OnBeginSendPasswordResetCode(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string username = ((string)(inValues[0]));
            string emailAddress = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            string requestCode = ((string)(inValues[3]));
            return this.BeginSendPasswordResetCode(username, emailAddress, computerIdentifier, requestCode, callback, asyncState);
        }

        /// <summary>
        /// The boolean from EndSendPasswordResetCode becomes element 0 of Results. An exception
        /// thrown here becomes the Error of the completion args instead.
        /// </summary>
        private object[] OnEndSendPasswordResetCode(System.IAsyncResult result)
        {
            bool retVal = this.EndSendPasswordResetCode(result);
            return new object[]
            {
                    retVal};
        }

        /// <summary>
        /// Raises SendPasswordResetCodeCompleted only when at least one handler is attached.
        /// Otherwise the reply is dropped.
        /// </summary>
        private void OnSendPasswordResetCodeCompleted(object state)
        {
            if ((this.SendPasswordResetCodeCompleted != null))
            {
                // The cast holds because InvokeAsync posts its own completion args type as the
                // state of this callback.
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SendPasswordResetCodeCompleted(this, new SendPasswordResetCodeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Delegates to the five-argument overload with a null userState.
        /// </summary>
        public void SendPasswordResetCodeAsync(string username, string emailAddress, string computerIdentifier, string requestCode)
        {
            this.SendPasswordResetCodeAsync(username, emailAddress, computerIdentifier, requestCode, null);
        }

        /// <summary>
        /// A first call binds the three SendPasswordResetCode delegates. A second call on the same
        /// instance skips all three null checks and goes straight to InvokeAsync.
        /// </summary>
        public void SendPasswordResetCodeAsync(string username, string emailAddress, string computerIdentifier, string requestCode, object userState)
        {
            if ((this.onBeginSendPasswordResetCodeDelegate == null))
            {
                this.onBeginSendPasswordResetCodeDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSendPasswordResetCode);
            }
            if ((this.onEndSendPasswordResetCodeDelegate == null))
            {
                this.onEndSendPasswordResetCodeDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSendPasswordResetCode);
            }
            if ((this.onSendPasswordResetCodeCompletedDelegate == null))
            {
                this.onSendPasswordResetCodeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSendPasswordResetCodeCompleted);
            }
            // Packs username at 0, emailAddress at 1, computerIdentifier at 2 and requestCode at
            // 3, which is the layout OnBeginSendPasswordResetCode unpacks.
            base.InvokeAsync(this.onBeginSendPasswordResetCodeDelegate, new object[]
            {
                    username,
                    emailAddress,
                    computerIdentifier,
                    requestCode}, this.onEndSendPasswordResetCodeDelegate, this.onSendPasswordResetCodeCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking call that sends the reset code and the new password together and returns the
        /// server's boolean.
        /// </summary>
        public bool ResetPassword(string username, string resetCode, string computerIdentifier, string newPassword)
        {
            return this.Channel.ResetPassword(username, resetCode, computerIdentifier, newPassword);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginResetPassword(string username, string resetCode, string computerIdentifier, string newPassword, System.AsyncCallback callback, object asyncState)
        {
            return this.Channel.BeginResetPassword(username, resetCode, computerIdentifier, newPassword, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndResetPassword(System.IAsyncResult result)
        {
            return this.Channel.EndResetPassword(result);
        }

        /// <summary>
        /// Follows the same four-string positional layout as OnBeginSendPasswordResetCode, but
        /// index 1 is resetCode and index 3 is newPassword. A mismatch with ResetPasswordAsync
        /// would send the reset code as the new password.
        /// </summary>
        private System.IAsyncResult OnBeginResetPassword(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string username = ((string)(inValues[0]));
            string resetCode = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            string newPassword = ((string)(inValues[3]));
            return this.BeginResetPassword(username, resetCode, computerIdentifier, newPassword, callback, asyncState);
        }

        /// <summary>
        /// Wraps the boolean result so that ResetPasswordCompletedEventArgs receives it at Results
        /// index 0.
        /// </summary>
        private object[] OnEndResetPassword(System.IAsyncResult result)
        {
            bool retVal = this.EndResetPassword(result);
            return new object[]
            {
                    retVal};
        }

        /// <summary>
        /// Forwards the completion to ResetPasswordCompleted subscribers on the context captured
        /// when ResetPasswordAsync was called.
        /// </summary>
        private void OnResetPasswordCompleted(object state)
        {
            if ((this.ResetPasswordCompleted != null))
            {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.ResetPasswordCompleted(this, new ResetPasswordCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void ResetPasswordAsync(string username, string resetCode, string computerIdentifier, string newPassword)
        {
            this.ResetPasswordAsync(username, resetCode, computerIdentifier, newPassword, null);
        }

        /// <summary>
        /// Shares no delegates with SendPasswordResetCodeAsync, even though both take four strings.
        /// Each operation keeps its own three fields.
        /// </summary>
        public void ResetPasswordAsync(string username, string resetCode, string computerIdentifier, string newPassword, object userState)
        {
            if ((this.onBeginResetPasswordDelegate == null))
            {
                this.onBeginResetPasswordDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginResetPassword);
            }
            if ((this.onEndResetPasswordDelegate == null))
            {
                this.onEndResetPasswordDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndResetPassword);
            }
            if ((this.onResetPasswordCompletedDelegate == null))
            {
                this.onResetPasswordCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnResetPasswordCompleted);
            }
            // The order username, resetCode, computerIdentifier, newPassword must stay in step
            // with indexes 0 to 3 in OnBeginResetPassword.
            base.InvokeAsync(this.onBeginResetPasswordDelegate, new object[]
            {
                    username,
                    resetCode,
                    computerIdentifier,
                    newPassword}, this.onEndResetPasswordDelegate, this.onResetPasswordCompletedDelegate, userState);
        }

        /// <summary>
        /// Sends the feature list and returns whatever FeatureType array the server replies with.
        /// No filtering or comparison against the input happens on this side.
        /// </summary>
        public FeatureType[] HasFeatures(FeatureType[] features)
        {
            return this.Channel.HasFeatures(features);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginHasFeatures(FeatureType[] features, System.AsyncCallback callback, object asyncState)
        {
            return this.Channel.BeginHasFeatures(features, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public FeatureType[] EndHasFeatures(System.IAsyncResult result)
        {
            return this.Channel.EndHasFeatures(result);
        }

        private System.IAsyncResult OnBeginHasFeatures(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            // A null features array passes this cast and is forwarded as null.
            FeatureType[] features = ((FeatureType[])(inValues[0]));
            return this.BeginHasFeatures(features, callback, asyncState);
        }

        private object[] OnEndHasFeatures(System.IAsyncResult result)
        {
            // The returned array is wrapped as one element, so Results has length 1. For example,
            // if the server returns two features, Results[0] is the whole two-element FeatureType
            // array, not the first feature.
            FeatureType[] retVal = this.EndHasFeatures(result);
            return new object[]
            {
                    retVal};
        }

        private void OnHasFeaturesCompleted(object state)
        {
            if ((this.HasFeaturesCompleted != null))
            {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.HasFeaturesCompleted(this, new HasFeaturesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void HasFeaturesAsync(FeatureType[] features)
        {
            this.HasFeaturesAsync(features, null);
        }

        /// <summary>
        /// The features array itself becomes the single entry of the argument array, which
        /// OnBeginHasFeatures reads back from index 0.
        /// </summary>
        public void HasFeaturesAsync(FeatureType[] features, object userState)
        {
            if ((this.onBeginHasFeaturesDelegate == null))
            {
                this.onBeginHasFeaturesDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginHasFeatures);
            }
            if ((this.onEndHasFeaturesDelegate == null))
            {
                this.onEndHasFeaturesDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndHasFeatures);
            }
            if ((this.onHasFeaturesCompletedDelegate == null))
            {
                this.onHasFeaturesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnHasFeaturesCompleted);
            }
            base.InvokeAsync(this.onBeginHasFeaturesDelegate, new object[]
            {
                    features}, this.onEndHasFeaturesDelegate, this.onHasFeaturesCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking call that sends credentials and a computer identifier and returns the server's
        /// AgentCommunicationData object.
        /// </summary>
        public AgentCommunicationData GetAgentCommunicationData(string username, string password, string computerIdentifier)
        {
            return this.Channel.GetAgentCommunicationData(username, password, computerIdentifier);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAgentCommunicationData(string username, string password, string computerIdentifier, System.AsyncCallback callback, object asyncState)
        {
            return this.Channel.BeginGetAgentCommunicationData(username, password, computerIdentifier, callback, asyncState);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public AgentCommunicationData EndGetAgentCommunicationData(System.IAsyncResult result)
        {
            return this.Channel.EndGetAgentCommunicationData(result);
        }

        /// <summary>
        /// Unpacks the three strings in the order GetAgentCommunicationDataAsync stores them:
        /// username, password, computerIdentifier.
        /// </summary>
        private System.IAsyncResult OnBeginGetAgentCommunicationData(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            return this.BeginGetAgentCommunicationData(username, password, computerIdentifier, callback, asyncState);
        }

        private object[] OnEndGetAgentCommunicationData(System.IAsyncResult result)
        {
            // Places the AgentCommunicationData reply at Results index 0 for
            // GetAgentCommunicationDataCompletedEventArgs.
            AgentCommunicationData retVal = this.EndGetAgentCommunicationData(result);
            return new object[]
            {
                    retVal};
        }

        /// <summary>
        /// Raises GetAgentCommunicationDataCompleted when subscribed. Error is set and Results is
        /// not taken from OnEndGetAgentCommunicationData when the call failed.
        /// </summary>
        private void OnGetAgentCommunicationDataCompleted(object state)
        {
            if ((this.GetAgentCommunicationDataCompleted != null))
            {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAgentCommunicationDataCompleted(this, new GetAgentCommunicationDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetAgentCommunicationDataAsync(string username, string password, string computerIdentifier)
        {
            this.GetAgentCommunicationDataAsync(username, password, computerIdentifier, null);
        }

        public void GetAgentCommunicationDataAsync(string username, string password, string computerIdentifier, object userState)
        {
            if ((this.onBeginGetAgentCommunicationDataDelegate == null))
            {
                this.onBeginGetAgentCommunicationDataDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginGetAgentCommunicationData);
            }
            if ((this.onEndGetAgentCommunicationDataDelegate == null))
            {
                this.onEndGetAgentCommunicationDataDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndGetAgentCommunicationData);
            }
            if ((this.onGetAgentCommunicationDataCompletedDelegate == null))
            {
                this.onGetAgentCommunicationDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAgentCommunicationDataCompleted);
            }
            // Three arguments go in at indexes 0 to 2 and must line up with
            // OnBeginGetAgentCommunicationData.
            base.InvokeAsync(this.onBeginGetAgentCommunicationDataDelegate, new object[]
            {
                    username,
                    password,
                    computerIdentifier}, this.onEndGetAgentCommunicationDataDelegate, this.onGetAgentCommunicationDataCompletedDelegate, userState);
        }

        /// <summary>
        /// Takes no arguments and returns the server's ServerInfo reply.
        /// </summary>
        public ServerInfo GetServerInfo()
        {
            return this.Channel.GetServerInfo();
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetServerInfo(System.AsyncCallback callback, object asyncState)
        {
            return this.Channel.BeginGetServerInfo(callback, asyncState);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public ServerInfo EndGetServerInfo(System.IAsyncResult result)
        {
            return this.Channel.EndGetServerInfo(result);
        }

        /// <summary>
        /// inValues is ignored because the operation has no parameters. GetServerInfoAsync passes
        /// null for it, and nothing here indexes the array.
        /// </summary>
        private System.IAsyncResult OnBeginGetServerInfo(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginGetServerInfo(callback, asyncState);
        }

        private object[] OnEndGetServerInfo(System.IAsyncResult result)
        {
            // The ServerInfo reply goes into a one-element array, so
            // GetServerInfoCompletedEventArgs finds it at index 0.
            ServerInfo retVal = this.EndGetServerInfo(result);
            return new object[]
            {
                    retVal};
        }

        private void OnGetServerInfoCompleted(object state)
        {
            if ((this.GetServerInfoCompleted != null))
            {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.GetServerInfoCompleted(this, new GetServerInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Starts GetServerInfo without a userState.
        /// </summary>
        public void GetServerInfoAsync()
        {
            this.GetServerInfoAsync(null);
        }

        public void GetServerInfoAsync(object userState)
        {
            if ((this.onBeginGetServerInfoDelegate == null))
            {
                this.onBeginGetServerInfoDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginGetServerInfo);
            }
            if ((this.onEndGetServerInfoDelegate == null))
            {
                this.onEndGetServerInfoDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndGetServerInfo);
            }
            if ((this.onGetServerInfoCompletedDelegate == null))
            {
                this.onGetServerInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetServerInfoCompleted);
            }
            // null stands in for the argument array because no arguments exist to pack. The
            // matching OnBegin method never reads it.
            base.InvokeAsync(this.onBeginGetServerInfoDelegate, null, this.onEndGetServerInfoDelegate, this.onGetServerInfoCompletedDelegate, userState);
        }

        /// <summary>
        /// Sends an AgentOSType and returns the ServerModulesInfo the server replies with for it.
        /// </summary>
        public ServerModulesInfo GetServerModulesInfo(AgentOSType osType)
        {
            return this.Channel.GetServerModulesInfo(osType);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetServerModulesInfo(AgentOSType osType, System.AsyncCallback callback, object asyncState)
        {
            return this.Channel.BeginGetServerModulesInfo(osType, callback, asyncState);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public ServerModulesInfo EndGetServerModulesInfo(System.IAsyncResult result)
        {
            return this.Channel.EndGetServerModulesInfo(result);
        }

        private System.IAsyncResult OnBeginGetServerModulesInfo(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            // The value at index 0 is the osType boxed by GetServerModulesInfoAsync, and it is
            // cast back to AgentOSType here.
            AgentOSType osType = ((AgentOSType)(inValues[0]));
            return this.BeginGetServerModulesInfo(osType, callback, asyncState);
        }

        private object[] OnEndGetServerModulesInfo(System.IAsyncResult result)
        {
            // Wraps the ServerModulesInfo reply for GetServerModulesInfoCompletedEventArgs.
            ServerModulesInfo retVal = this.EndGetServerModulesInfo(result);
            return new object[]
            {
                    retVal};
        }

        private void OnGetServerModulesInfoCompleted(object state)
        {
            if ((this.GetServerModulesInfoCompleted != null))
            {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.GetServerModulesInfoCompleted(this, new GetServerModulesInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetServerModulesInfoAsync(AgentOSType osType)
        {
            this.GetServerModulesInfoAsync(osType, null);
        }

        public void GetServerModulesInfoAsync(AgentOSType osType, object userState)
        {
            if ((this.onBeginGetServerModulesInfoDelegate == null))
            {
                this.onBeginGetServerModulesInfoDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginGetServerModulesInfo);
            }
            if ((this.onEndGetServerModulesInfoDelegate == null))
            {
                this.onEndGetServerModulesInfoDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndGetServerModulesInfo);
            }
            if ((this.onGetServerModulesInfoCompletedDelegate == null))
            {
                this.onGetServerModulesInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetServerModulesInfoCompleted);
            }
            // osType is the only element, placed at the index OnBeginGetServerModulesInfo reads.
            base.InvokeAsync(this.onBeginGetServerModulesInfoDelegate, new object[]
            {
                    osType}, this.onEndGetServerModulesInfoDelegate, this.onGetServerModulesInfoCompletedDelegate, userState);
        }

        /// <summary>
        /// Sends an integer module type and returns the matching ServerModuleInfo reply, not the
        /// ServerModulesInfo collection type.
        /// </summary>
        public ServerModuleInfo GetServerModuleInfo(int serverModuleType)
        {
            return this.Channel.GetServerModuleInfo(serverModuleType);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetServerModuleInfo(int serverModuleType, System.AsyncCallback callback, object asyncState)
        {
            return this.Channel.BeginGetServerModuleInfo(serverModuleType, callback, asyncState);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public ServerModuleInfo EndGetServerModuleInfo(System.IAsyncResult result)
        {
            return this.Channel.EndGetServerModuleInfo(result);
        }

        private System.IAsyncResult OnBeginGetServerModuleInfo(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            // This is an unboxing cast, so inValues[0] must hold a boxed int. A boxed long or
            // short would throw InvalidCastException here. GetServerModuleInfoAsync boxes its int
            // parameter directly, so the types line up.
            int serverModuleType = ((int)(inValues[0]));
            return this.BeginGetServerModuleInfo(serverModuleType, callback, asyncState);
        }

        private object[] OnEndGetServerModuleInfo(System.IAsyncResult result)
        {
            // Places the ServerModuleInfo reply at Results index 0.
            ServerModuleInfo retVal = this.EndGetServerModuleInfo(result);
            return new object[]
            {
                    retVal};
        }

        private void OnGetServerModuleInfoCompleted(object state)
        {
            if ((this.GetServerModuleInfoCompleted != null))
            {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.GetServerModuleInfoCompleted(this, new GetServerModuleInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetServerModuleInfoAsync(int serverModuleType)
        {
            this.GetServerModuleInfoAsync(serverModuleType, null);
        }

        /// <summary>
        /// The int is boxed when it is placed in the object array, and OnBeginGetServerModuleInfo
        /// unboxes it.
        /// </summary>
        public void GetServerModuleInfoAsync(int serverModuleType, object userState)
        {
            if ((this.onBeginGetServerModuleInfoDelegate == null))
            {
                this.onBeginGetServerModuleInfoDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginGetServerModuleInfo);
            }
            if ((this.onEndGetServerModuleInfoDelegate == null))
            {
                this.onEndGetServerModuleInfoDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndGetServerModuleInfo);
            }
            if ((this.onGetServerModuleInfoCompletedDelegate == null))
            {
                this.onGetServerModuleInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetServerModuleInfoCompleted);
            }
            base.InvokeAsync(this.onBeginGetServerModuleInfoDelegate, new object[]
            {
                    serverModuleType}, this.onEndGetServerModuleInfoDelegate, this.onGetServerModuleInfoCompletedDelegate, userState);
        }

        /// <summary>
        /// Returns the same ServerInfo type as GetServerInfo, but this request carries a username
        /// and password.
        /// </summary>
        public ServerInfo GetServerInfoForAccount(string username, string password)
        {
            return this.Channel.GetServerInfoForAccount(username, password);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetServerInfoForAccount(string username, string password, System.AsyncCallback callback, object asyncState)
        {
            return this.Channel.BeginGetServerInfoForAccount(username, password, callback, asyncState);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public ServerInfo EndGetServerInfoForAccount(System.IAsyncResult result)
        {
            return this.Channel.EndGetServerInfoForAccount(result);
        }

        /// <summary>
        /// Index 0 is username and index 1 is password, as packed by GetServerInfoForAccountAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetServerInfoForAccount(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            return this.BeginGetServerInfoForAccount(username, password, callback, asyncState);
        }

        private object[] OnEndGetServerInfoForAccount(System.IAsyncResult result)
        {
            ServerInfo retVal = this.EndGetServerInfoForAccount(result);
            return new object[]
            {
                    retVal};
        }

        private void OnGetServerInfoForAccountCompleted(object state)
        {
            if ((this.GetServerInfoForAccountCompleted != null))
            {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.GetServerInfoForAccountCompleted(this, new GetServerInfoForAccountCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetServerInfoForAccountAsync(string username, string password)
        {
            this.GetServerInfoForAccountAsync(username, password, null);
        }

        /// <summary>
        /// Uses its own delegate fields, separate from those of GetServerInfoAsync, even though
        /// both complete with a ServerInfo.
        /// </summary>
        public void GetServerInfoForAccountAsync(string username, string password, object userState)
        {
            if ((this.onBeginGetServerInfoForAccountDelegate == null))
            {
                this.onBeginGetServerInfoForAccountDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginGetServerInfoForAccount);
            }
            if ((this.onEndGetServerInfoForAccountDelegate == null))
            {
                this.onEndGetServerInfoForAccountDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndGetServerInfoForAccount);
            }
            if ((this.onGetServerInfoForAccountCompletedDelegate == null))
            {
                this.onGetServerInfoForAccountCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetServerInfoForAccountCompleted);
            }
            base.InvokeAsync(this.onBeginGetServerInfoForAccountDelegate, new object[]
            {
                    username,
                    password}, this.onEndGetServerInfoForAccountDelegate, this.onGetServerInfoForAccountCompletedDelegate, userState);
        }

        /// <summary>
        /// Returns nothing, so success is signalled only by the call returning without an
        /// exception. The parameter portStatues is passed through under that name.
        /// </summary>
        public void SetPortStatuses(string username, string password, string computerIdentifier, PortStatuses portStatues)
        {
            this.Channel.SetPortStatuses(username, password, computerIdentifier, portStatues);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetPortStatuses(string username, string password, string computerIdentifier, PortStatuses portStatues, System.AsyncCallback callback, object asyncState)
        {
            return this.Channel.BeginSetPortStatuses(username, password, computerIdentifier, portStatues, callback, asyncState);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public void EndSetPortStatuses(System.IAsyncResult result)
        {
            // Has no value to return, but it still completes the pending call and throws any error
            // the operation hit.
            this.Channel.EndSetPortStatuses(result);
        }

        /// <summary>
        /// Unpacks three strings and a PortStatuses in the order SetPortStatusesAsync packs them.
        /// The object at index 3 is cast to PortStatuses.
        /// </summary>
        private System.IAsyncResult OnBeginSetPortStatuses(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            PortStatuses portStatues = ((PortStatuses)(inValues[3]));
            return this.BeginSetPortStatuses(username, password, computerIdentifier, portStatues, callback, asyncState);
        }

        /// <summary>
        /// Returns null because the operation has no result. InvokeAsync then has no Results to
        /// report, and this method is only there to finish the call and surface errors.
        /// </summary>
        private object[] OnEndSetPortStatuses(System.IAsyncResult result)
        {
            this.EndSetPortStatuses(result);
            return null;
        }

        /// <summary>
        /// Uses the plain AsyncCompletedEventArgs because there is no result to carry. Handlers get
        /// only Error, Cancelled and UserState.
        /// </summary>
        private void OnSetPortStatusesCompleted(object state)
        {
            if ((this.SetPortStatusesCompleted != null))
            {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                // The Results of the base args are not passed on here. For this operation they
                // come from OnEndSetPortStatuses, which returns null.
                this.SetPortStatusesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SetPortStatusesAsync(string username, string password, string computerIdentifier, PortStatuses portStatues)
        {
            this.SetPortStatusesAsync(username, password, computerIdentifier, portStatues, null);
        }

        /// <summary>
        /// Binds the three SetPortStatuses delegates on first use and then hands the four arguments
        /// to InvokeAsync.
        /// </summary>
        public void SetPortStatusesAsync(string username, string password, string computerIdentifier, PortStatuses portStatues, object userState)
        {
            if ((this.onBeginSetPortStatusesDelegate == null))
            {
                this.onBeginSetPortStatusesDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetPortStatuses);
            }
            if ((this.onEndSetPortStatusesDelegate == null))
            {
                this.onEndSetPortStatusesDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetPortStatuses);
            }
            if ((this.onSetPortStatusesCompletedDelegate == null))
            {
                this.onSetPortStatusesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetPortStatusesCompleted);
            }
            // Array order username, password, computerIdentifier, portStatues must stay aligned
            // with indexes 0 to 3 in OnBeginSetPortStatuses.
            base.InvokeAsync(this.onBeginSetPortStatusesDelegate, new object[]
            {
                    username,
                    password,
                    computerIdentifier,
                    portStatues}, this.onEndSetPortStatusesDelegate, this.onSetPortStatusesCompletedDelegate, userState);
        }

        /// <summary>
        /// Returns nothing and sends the IISDetails object along with the credentials and computer
        /// identifier in a blocking call.
        /// </summary>
        public void SetIISDetails(string username, string password, string computerIdentifier, IISDetails iisDetails)
        {
            this.Channel.SetIISDetails(username, password, computerIdentifier, iisDetails);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetIISDetails(string username, string password, string computerIdentifier, IISDetails iisDetails, System.AsyncCallback callback, object asyncState)
        {
            // Starts the IIS details upload without blocking. The returned IAsyncResult must be
            // passed to EndSetIISDetails.
            return this.Channel.BeginSetIISDetails(username, password, computerIdentifier, iisDetails, callback, asyncState);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public void EndSetIISDetails(System.IAsyncResult result)
        {
            this.Channel.EndSetIISDetails(result);
        }

        /// <summary>
        /// Expects index 0 username, 1 password, 2 computerIdentifier and 3 iisDetails. The last
        /// entry is cast to IISDetails before Begin is called.
        /// </summary>
        private System.IAsyncResult OnBeginSetIISDetails(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            IISDetails iisDetails = ((IISDetails)(inValues[3]));
            return this.BeginSetIISDetails(username, password, computerIdentifier, iisDetails, callback, asyncState);
        }

        /// <summary>
        /// Finishes the call and returns null, since SetIISDetails has no value to hand back
        /// through Results. Any error thrown by EndSetIISDetails propagates from here.
        /// </summary>
        private object[] OnEndSetIISDetails(System.IAsyncResult result)
        {
            this.EndSetIISDetails(result);
            return null;
        }
        #endregion
    }
}

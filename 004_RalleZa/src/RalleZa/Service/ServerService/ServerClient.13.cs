/*
 * Client-side operations of the IServer service contract, each offered three ways: a blocking call
 * through base.Channel, a Begin/End pair that forwards straight to the channel's asynchronous
 * methods, and an event-based Async method with a matching Completed event. On the event-based
 * path, the Async method packs its arguments into an object array and hands it, with three cached
 * delegates, to ClientBase.InvokeAsync. InvokeAsync calls the OnBegin wrapper to unpack the array
 * and start the Begin call, then the OnEnd wrapper to finish it and box any result, and finally
 * posts the OnCompleted wrapper to raise the event. Every operation carries a username and
 * password; all but the two registration calls also carry a computer identifier string with their
 * payload. Only the Linux and Mac registration calls return a value, an array of Request objects.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.ServiceModel;
using System.Xml.Serialization;
using RalleZa.Types;

namespace RalleZa.Service.ServerService
{
    public partial class ServerClient : ClientBase<IServer>, IServer
    {
        #region RegisterLinuxComputer

        /// <summary>
        /// Begin delegate that InvokeAsync calls. It unpacks the boxed arguments by position, so
        /// index 0 is the username, 1 the password and 2 the ComputerInformation, matching the
        /// array built in RegisterLinuxComputerAsync. Because the first two entries are both
        /// strings, swapping them in the array would not fail a cast; the credentials would simply
        /// be sent swapped. The callback and asyncState belong to InvokeAsync and are passed
        /// through untouched so it can resume when the call finishes.
        /// </summary>
        private IAsyncResult OnBeginRegisterLinuxComputer(object[] inValues, AsyncCallback callback, object asyncState)
        {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            // A null entry casts to null without error and is forwarded as null, so no argument is
            // checked before it reaches the Begin call.
            ComputerInformation computer = ((ComputerInformation)(inValues[2]));
            return this.BeginRegisterLinuxComputer(username, password, computer, callback, asyncState);
        }

        /// <summary>
        /// End delegate: it finishes the call and boxes the Request array as the only element of
        /// the results array. ClientBase.InvokeAsync catches an exception thrown by this delegate
        /// and reports it as the Error of the completion, so a service fault does not escape to the
        /// thread that started the call.
        /// </summary>
        private object[] OnEndRegisterLinuxComputer(IAsyncResult result)
        {
            Request[] retVal = this.EndRegisterLinuxComputer(result);
            // The one-element shape matters: the completed handler passes this array on as
            // Results, and a consumer reading the reply expects it at index 0.
            return new object[] { retVal };
        }

        /// <summary>
        /// InvokeAsync posts this SendOrPostCallback to the synchronization context captured when
        /// the call began, so in a UI application the handler runs on the thread that called
        /// RegisterLinuxComputerAsync.
        /// </summary>
        private void OnRegisterLinuxComputerCompleted(object state)
        {
            // With no subscriber, the outcome of the call, including any error, is discarded
            // without notice.
            if ((this.RegisterLinuxComputerCompleted != null))
            {
                // The state object is cast to InvokeAsyncCompletedEventArgs, the type ClientBase
                // posts to this callback.
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                // Error, Cancelled and UserState are copied through so a handler can tell failure
                // from success and match this completion to the userState it supplied.
                this.RegisterLinuxComputerCompleted(this, new RegisterLinuxComputerCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Convenience overload that passes a null user state. Callers that start several
        /// overlapping registrations need the other overload to tell the completions apart.
        /// </summary>
        public void RegisterLinuxComputerAsync(string username, string password, ComputerInformation computer)
        {
            this.RegisterLinuxComputerAsync(username, password, computer, null);
        }

        /// <summary>
        /// Returns as soon as the call is started; the reply or error arrives only through the
        /// RegisterLinuxComputerCompleted event.
        /// </summary>
        public void RegisterLinuxComputerAsync(string username, string password, ComputerInformation computer, object userState)
        {
            // Each of the three delegates is created on first use and kept in a field, so later
            // calls on this client reuse the same instances instead of allocating new ones.
            if ((this.onBeginRegisterLinuxComputerDelegate == null))
            {
                this.onBeginRegisterLinuxComputerDelegate = new BeginOperationDelegate(OnBeginRegisterLinuxComputer);
            }
            if ((this.onEndRegisterLinuxComputerDelegate == null))
            {
                this.onEndRegisterLinuxComputerDelegate = new EndOperationDelegate(OnEndRegisterLinuxComputer);
            }
            if ((this.onRegisterLinuxComputerCompletedDelegate == null))
            {
                this.onRegisterLinuxComputerCompletedDelegate = new System.Threading.SendOrPostCallback(OnRegisterLinuxComputerCompleted);
            }
            // The order of this array is the contract that OnBeginRegisterLinuxComputer reads by
            // index: username, password, computer.
            base.InvokeAsync(this.onBeginRegisterLinuxComputerDelegate, new object[] { username, password, computer }, this.onEndRegisterLinuxComputerDelegate, this.onRegisterLinuxComputerCompletedDelegate, userState);
        }

        #endregion

        #region RegisterMacComputer

        /// <summary>
        /// Blocks until the service replies. A fault or communication failure surfaces here as an
        /// exception rather than through an event.
        /// </summary>
        public Request[] RegisterMacComputer(string username, string password, ComputerInformation computer)
        {
            return base.Channel.RegisterMacComputer(username, password, computer);
        }

        /// <summary>
        /// EditorBrowsableState.Advanced keeps the Begin/End pair out of the default IntelliSense
        /// list, which favours the synchronous and event-based forms.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public IAsyncResult BeginRegisterMacComputer(string username, string password, ComputerInformation computer, AsyncCallback callback, object asyncState)
        {
            // The caller must pass the returned IAsyncResult to EndRegisterMacComputer to obtain
            // the Request array and observe any failure.
            return base.Channel.BeginRegisterMacComputer(username, password, computer, callback, asyncState);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public Request[] EndRegisterMacComputer(IAsyncResult result)
        {
            return base.Channel.EndRegisterMacComputer(result);
        }
        /// <summary>
        /// Unpacks the array built by RegisterMacComputerAsync. Indexes 0 to 2 must line up with
        /// that array; a ComputerInformation placed elsewhere would throw InvalidCastException
        /// here.
        /// </summary>
        private IAsyncResult OnBeginRegisterMacComputer(object[] inValues, AsyncCallback callback, object asyncState)
        {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            ComputerInformation computer = ((ComputerInformation)(inValues[2]));
            return this.BeginRegisterMacComputer(username, password, computer, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the Request array in a one-element results array. An exception from
        /// EndRegisterMacComputer is captured by InvokeAsync and becomes the completion's Error.
        /// </summary>
        private object[] OnEndRegisterMacComputer(IAsyncResult result)
        {
            Request[] retVal = this.EndRegisterMacComputer(result);
            return new object[] { retVal };
        }
        
        /// <summary>
        /// Raised on the context captured at call time; the Results array handed to the event args
        /// is the one built by OnEndRegisterMacComputer.
        /// </summary>
        private void OnRegisterMacComputerCompleted(object state)
        {
            // Without a handler attached, the reply and any error are silently dropped.
            if ((this.RegisterMacComputerCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.RegisterMacComputerCompleted(this, new RegisterMacComputerCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Forwards with a null user state, which is what the completion's UserState will hold.
        /// </summary>
        public void RegisterMacComputerAsync(string username, string password, ComputerInformation computer)
        {
            this.RegisterMacComputerAsync(username, password, computer, null);
        }
        
        /// <summary>
        /// Starts the Mac registration without blocking. The delegate fields are filled once and
        /// reused on every later call.
        /// </summary>
        public void RegisterMacComputerAsync(string username, string password, ComputerInformation computer, object userState)
        {
            if ((this.onBeginRegisterMacComputerDelegate == null))
            {
                this.onBeginRegisterMacComputerDelegate = new BeginOperationDelegate(OnBeginRegisterMacComputer);
            }
            if ((this.onEndRegisterMacComputerDelegate == null))
            {
                this.onEndRegisterMacComputerDelegate = new EndOperationDelegate(OnEndRegisterMacComputer);
            }
            if ((this.onRegisterMacComputerCompletedDelegate == null))
            {
                this.onRegisterMacComputerCompletedDelegate = new System.Threading.SendOrPostCallback(OnRegisterMacComputerCompleted);
            }
            // The three arguments go in the same order that OnBeginRegisterMacComputer reads them.
            base.InvokeAsync(this.onBeginRegisterMacComputerDelegate, new object[] { username, password, computer }, this.onEndRegisterMacComputerDelegate, this.onRegisterMacComputerCompletedDelegate, userState);
        }

        #endregion

        #region RegisterNetworkInterfaces

        /// <summary>
        /// Blocking call that returns nothing. A successful return only means the service accepted
        /// the request without a fault.
        /// </summary>
        public void RegisterNetworkInterfaces(string username, string password, string computerIdentifier, string[] macAddresses)
        {
            base.Channel.RegisterNetworkInterfaces(username, password, computerIdentifier, macAddresses);
        }

        /// <summary>
        /// Hidden from the default editor list like the other Begin/End pairs. It forwards all six
        /// arguments unchanged to the channel.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public IAsyncResult BeginRegisterNetworkInterfaces(string username, string password, string computerIdentifier, string[] macAddresses, AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginRegisterNetworkInterfaces(username, password, computerIdentifier, macAddresses, callback, asyncState);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public void EndRegisterNetworkInterfaces(IAsyncResult result)
        {
            base.Channel.EndRegisterNetworkInterfaces(result);
        }
        /// <summary>
        /// Reads four positional arguments; index 3 must be a string array of MAC addresses, and a
        /// null there passes through as null.
        /// </summary>
        private IAsyncResult OnBeginRegisterNetworkInterfaces(object[] inValues, AsyncCallback callback, object asyncState)
        {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            string[] macAddresses = ((string[])(inValues[3]));
            return this.BeginRegisterNetworkInterfaces(username, password, computerIdentifier, macAddresses, callback, asyncState);
        }
        
        /// <summary>
        /// The operation has no return value, so this returns null instead of a results array. The
        /// completed handler never reads Results for this operation.
        /// </summary>
        private object[] OnEndRegisterNetworkInterfaces(IAsyncResult result)
        {
            this.EndRegisterNetworkInterfaces(result);
            return null;
        }
        
        /// <summary>
        /// Posted back by InvokeAsync once the call finishes or fails.
        /// </summary>
        private void OnRegisterNetworkInterfacesCompleted(object state)
        {
            if ((this.RegisterNetworkInterfacesCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                // Uses plain AsyncCompletedEventArgs because there is no result to carry; only the
                // error, cancellation flag and user state reach the handler.
                this.RegisterNetworkInterfacesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload without user state; the completion reports UserState as null.
        /// </summary>
        public void RegisterNetworkInterfacesAsync(string username, string password, string computerIdentifier, string[] macAddresses)
        {
            this.RegisterNetworkInterfacesAsync(username, password, computerIdentifier, macAddresses, null);
        }
        
        /// <summary>
        /// Non-blocking form of RegisterNetworkInterfaces. Completion is signalled only through
        /// RegisterNetworkInterfacesCompleted.
        /// </summary>
        public void RegisterNetworkInterfacesAsync(string username, string password, string computerIdentifier, string[] macAddresses, object userState)
        {
            if ((this.onBeginRegisterNetworkInterfacesDelegate == null))
            {
                this.onBeginRegisterNetworkInterfacesDelegate = new BeginOperationDelegate(OnBeginRegisterNetworkInterfaces);
            }
            if ((this.onEndRegisterNetworkInterfacesDelegate == null))
            {
                this.onEndRegisterNetworkInterfacesDelegate = new EndOperationDelegate(OnEndRegisterNetworkInterfaces);
            }
            if ((this.onRegisterNetworkInterfacesCompletedDelegate == null))
            {
                this.onRegisterNetworkInterfacesCompletedDelegate = new System.Threading.SendOrPostCallback(OnRegisterNetworkInterfacesCompleted);
            }
            // Four entries in the order OnBeginRegisterNetworkInterfaces unpacks them: username,
            // password, computerIdentifier, macAddresses.
            base.InvokeAsync(this.onBeginRegisterNetworkInterfacesDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        macAddresses}, this.onEndRegisterNetworkInterfacesDelegate, this.onRegisterNetworkInterfacesCompletedDelegate, userState);
        }

        #endregion
        
        #region RegisterNetworkInterfacesV2

        /// <summary>
        /// Sends the interfaces as a single NetworkInterfacesData object instead of a string array.
        /// It is a separate operation of the contract, with its own Begin/End pair and completion
        /// event.
        /// </summary>
        public void RegisterNetworkInterfacesV2(string username, string password, string computerIdentifier, NetworkInterfacesData networkInterfacesData)
        {
            base.Channel.RegisterNetworkInterfacesV2(username, password, computerIdentifier, networkInterfacesData);
        }

        /// <summary>
        /// Forwards straight to the channel. The result must be collected with
        /// EndRegisterNetworkInterfacesV2 for any failure to surface.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public IAsyncResult BeginRegisterNetworkInterfacesV2(string username, string password, string computerIdentifier, NetworkInterfacesData networkInterfacesData, AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginRegisterNetworkInterfacesV2(username, password, computerIdentifier, networkInterfacesData, callback, asyncState);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public void EndRegisterNetworkInterfacesV2(IAsyncResult result)
        {
            base.Channel.EndRegisterNetworkInterfacesV2(result);
        }

        /// <summary>
        /// Index 3 is cast to NetworkInterfacesData, so passing the V1 string array here would
        /// throw InvalidCastException.
        /// </summary>
        private IAsyncResult OnBeginRegisterNetworkInterfacesV2(object[] inValues, AsyncCallback callback, object asyncState)
        {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            NetworkInterfacesData networkInterfacesData = ((NetworkInterfacesData)(inValues[3]));
            return this.BeginRegisterNetworkInterfacesV2(username, password, computerIdentifier, networkInterfacesData, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the call and returns null, since there is no value to hand to the Completed
        /// event.
        /// </summary>
        private object[] OnEndRegisterNetworkInterfacesV2(IAsyncResult result)
        {
            this.EndRegisterNetworkInterfacesV2(result);
            return null;
        }
        
        /// <summary>
        /// Raises RegisterNetworkInterfacesV2Completed if anyone subscribed; otherwise the outcome
        /// is lost.
        /// </summary>
        private void OnRegisterNetworkInterfacesV2Completed(object state)
        {
            if ((this.RegisterNetworkInterfacesV2Completed != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.RegisterNetworkInterfacesV2Completed(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Shorthand overload with a null userState.
        /// </summary>
        public void RegisterNetworkInterfacesV2Async(string username, string password, string computerIdentifier, NetworkInterfacesData networkInterfacesData)
        {
            this.RegisterNetworkInterfacesV2Async(username, password, computerIdentifier, networkInterfacesData, null);
        }

        /// <summary>
        /// The three delegate fields used here belong to the V2 operation only, so V1 and V2 calls
        /// never share callbacks.
        /// </summary>
        public void RegisterNetworkInterfacesV2Async(string username, string password, string computerIdentifier, NetworkInterfacesData networkInterfacesData, object userState)
        {
            if ((this.onBeginRegisterNetworkInterfacesV2Delegate == null))
            {
                this.onBeginRegisterNetworkInterfacesV2Delegate = new BeginOperationDelegate(OnBeginRegisterNetworkInterfacesV2);
            }
            if ((this.onEndRegisterNetworkInterfacesV2Delegate == null))
            {
                this.onEndRegisterNetworkInterfacesV2Delegate = new EndOperationDelegate(OnEndRegisterNetworkInterfacesV2);
            }
            if ((this.onRegisterNetworkInterfacesV2CompletedDelegate == null))
            {
                this.onRegisterNetworkInterfacesV2CompletedDelegate = new System.Threading.SendOrPostCallback(OnRegisterNetworkInterfacesV2Completed);
            }
            // Array order must match OnBeginRegisterNetworkInterfacesV2: username, password,
            // computerIdentifier, networkInterfacesData.
            base.InvokeAsync(this.onBeginRegisterNetworkInterfacesV2Delegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        networkInterfacesData}, this.onEndRegisterNetworkInterfacesV2Delegate, this.onRegisterNetworkInterfacesV2CompletedDelegate, userState);
        }
        #endregion
        #region SetAllServices

        /// <summary>
        /// Blocking upload of an InstalledServices payload for the given computer identifier. It is
        /// a distinct contract operation from SetServices even though both take the same argument
        /// types.
        /// </summary>
        public void SetAllServices(string username, string password, string computerIdentifier, InstalledServices services)
        {
            base.Channel.SetAllServices(username, password, computerIdentifier, services);
        }

        /// <summary>
        /// Advanced Begin form; the caller owns pairing it with EndSetAllServices.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public IAsyncResult BeginSetAllServices(string username, string password, string computerIdentifier, InstalledServices services, AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginSetAllServices(username, password, computerIdentifier, services, callback, asyncState);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public void EndSetAllServices(IAsyncResult result)
        {
            base.Channel.EndSetAllServices(result);
        }
        /// <summary>
        /// Index 3 holds the InstalledServices instance placed by SetAllServicesAsync.
        /// </summary>
        private IAsyncResult OnBeginSetAllServices(object[] inValues, AsyncCallback callback, object asyncState)
        {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            InstalledServices services = ((InstalledServices)(inValues[3]));
            return this.BeginSetAllServices(username, password, computerIdentifier, services, callback, asyncState);
        }
        
        /// <summary>
        /// There is no reply payload, so null is returned and the completion carries only error,
        /// cancellation and user state.
        /// </summary>
        private object[] OnEndSetAllServices(IAsyncResult result)
        {
            this.EndSetAllServices(result);
            return null;
        }
        
        /// <summary>
        /// Posted to the captured synchronization context when the call completes.
        /// </summary>
        private void OnSetAllServicesCompleted(object state)
        {
            if ((this.SetAllServicesCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                // A handler should check Error before assuming the services were stored, because
                // failures arrive here instead of being thrown.
                this.SetAllServicesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts SetAllServices with no user state.
        /// </summary>
        public void SetAllServicesAsync(string username, string password, string computerIdentifier, InstalledServices services)
        {
            this.SetAllServicesAsync(username, password, computerIdentifier, services, null);
        }
        
        /// <summary>
        /// Delegates are built on the first call and cached in fields for reuse by later calls.
        /// </summary>
        public void SetAllServicesAsync(string username, string password, string computerIdentifier, InstalledServices services, object userState)
        {
            if ((this.onBeginSetAllServicesDelegate == null))
            {
                this.onBeginSetAllServicesDelegate = new BeginOperationDelegate(OnBeginSetAllServices);
            }
            if ((this.onEndSetAllServicesDelegate == null))
            {
                this.onEndSetAllServicesDelegate = new EndOperationDelegate(OnEndSetAllServices);
            }
            if ((this.onSetAllServicesCompletedDelegate == null))
            {
                this.onSetAllServicesCompletedDelegate = new System.Threading.SendOrPostCallback(OnSetAllServicesCompleted);
            }
            // The arguments are boxed in the order OnBeginSetAllServices reads them back.
            base.InvokeAsync(this.onBeginSetAllServicesDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        services}, this.onEndSetAllServicesDelegate, this.onSetAllServicesCompletedDelegate, userState);
        }
        #endregion
        #region SetServices

        /// <summary>
        /// Blocking call taking the same argument types as SetAllServices but sent as its own
        /// operation.
        /// </summary>
        public void SetServices(string username, string password, string computerIdentifier, InstalledServices services)
        {
            base.Channel.SetServices(username, password, computerIdentifier, services);
        }

        /// <summary>
        /// Returns the channel's IAsyncResult; pass it to EndSetServices to finish the call.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public IAsyncResult BeginSetServices(string username, string password, string computerIdentifier, InstalledServices services, AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginSetServices(username, password, computerIdentifier, services, callback, asyncState);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public void EndSetServices(IAsyncResult result)
        {
            base.Channel.EndSetServices(result);
        }
        /// <summary>
        /// Positional unpacking: 0 username, 1 password, 2 computerIdentifier, 3 InstalledServices.
        /// </summary>
        private IAsyncResult OnBeginSetServices(object[] inValues, AsyncCallback callback, object asyncState)
        {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            InstalledServices services = ((InstalledServices)(inValues[3]));
            return this.BeginSetServices(username, password, computerIdentifier, services, callback, asyncState);
        }
        
        /// <summary>
        /// Returns null because the operation produces no value.
        /// </summary>
        private object[] OnEndSetServices(IAsyncResult result)
        {
            this.EndSetServices(result);
            return null;
        }
        
        /// <summary>
        /// Raises SetServicesCompleted on the captured context, provided a handler is attached.
        /// </summary>
        private void OnSetServicesCompleted(object state)
        {
            if ((this.SetServicesCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SetServicesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Passes null as the user state.
        /// </summary>
        public void SetServicesAsync(string username, string password, string computerIdentifier, InstalledServices services)
        {
            this.SetServicesAsync(username, password, computerIdentifier, services, null);
        }
        
        /// <summary>
        /// Non-blocking SetServices; its outcome is delivered only through the SetServicesCompleted
        /// event.
        /// </summary>
        public void SetServicesAsync(string username, string password, string computerIdentifier, InstalledServices services, object userState)
        {
            if ((this.onBeginSetServicesDelegate == null))
            {
                this.onBeginSetServicesDelegate = new BeginOperationDelegate(OnBeginSetServices);
            }
            if ((this.onEndSetServicesDelegate == null))
            {
                this.onEndSetServicesDelegate = new EndOperationDelegate(OnEndSetServices);
            }
            if ((this.onSetServicesCompletedDelegate == null))
            {
                this.onSetServicesCompletedDelegate = new System.Threading.SendOrPostCallback(OnSetServicesCompleted);
            }
            // Array order matches OnBeginSetServices; a mismatch would only be detected when a
            // cast fails at run time.
            base.InvokeAsync(this.onBeginSetServicesDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        services}, this.onEndSetServicesDelegate, this.onSetServicesCompletedDelegate, userState);
        }
        #endregion
        #region SetProcesses

        /// <summary>
        /// Blocking upload of a RunningProcesses snapshot for one computer identifier.
        /// </summary>
        public void SetProcesses(string username, string password, string computerIdentifier, RunningProcesses processes)
        {
            base.Channel.SetProcesses(username, password, computerIdentifier, processes);
        }

        /// <summary>
        /// Forwards the arguments, callback and asyncState unchanged to the channel's Begin method.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public IAsyncResult BeginSetProcesses(string username, string password, string computerIdentifier, RunningProcesses processes, AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginSetProcesses(username, password, computerIdentifier, processes, callback, asyncState);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public void EndSetProcesses(IAsyncResult result)
        {
            base.Channel.EndSetProcesses(result);
        }
        /// <summary>
        /// Casts index 3 to RunningProcesses; any other type in that slot throws
        /// InvalidCastException.
        /// </summary>
        private IAsyncResult OnBeginSetProcesses(object[] inValues, AsyncCallback callback, object asyncState)
        {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RunningProcesses processes = ((RunningProcesses)(inValues[3]));
            return this.BeginSetProcesses(username, password, computerIdentifier, processes, callback, asyncState);
        }
        
        /// <summary>
        /// Void operation: finishes the call and hands InvokeAsync null instead of results.
        /// </summary>
        private object[] OnEndSetProcesses(IAsyncResult result)
        {
            this.EndSetProcesses(result);
            return null;
        }
        
        /// <summary>
        /// Invoked through the SendOrPostCallback InvokeAsync posts after the End delegate has run.
        /// </summary>
        private void OnSetProcessesCompleted(object state)
        {
            if ((this.SetProcessesCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SetProcessesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload with a null user state.
        /// </summary>
        public void SetProcessesAsync(string username, string password, string computerIdentifier, RunningProcesses processes)
        {
            this.SetProcessesAsync(username, password, computerIdentifier, processes, null);
        }
        
        /// <summary>
        /// Lazily creates and caches the three SetProcesses delegates, then starts the call without
        /// blocking.
        /// </summary>
        public void SetProcessesAsync(string username, string password, string computerIdentifier, RunningProcesses processes, object userState)
        {
            if ((this.onBeginSetProcessesDelegate == null))
            {
                this.onBeginSetProcessesDelegate = new BeginOperationDelegate(OnBeginSetProcesses);
            }
            if ((this.onEndSetProcessesDelegate == null))
            {
                this.onEndSetProcessesDelegate = new EndOperationDelegate(OnEndSetProcesses);
            }
            if ((this.onSetProcessesCompletedDelegate == null))
            {
                this.onSetProcessesCompletedDelegate = new System.Threading.SendOrPostCallback(OnSetProcessesCompleted);
            }
            // Boxes username, password, computerIdentifier and processes in the order
            // OnBeginSetProcesses expects.
            base.InvokeAsync(this.onBeginSetProcessesDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        processes}, this.onEndSetProcessesDelegate, this.onSetProcessesCompletedDelegate, userState);
        }
        #endregion
        #region SetComputerDetails

        /// <summary>
        /// Blocking upload of a ComputerDetails object for the given computer identifier.
        /// </summary>
        public void SetComputerDetails(string username, string password, string computerIdentifier, ComputerDetails details)
        {
            base.Channel.SetComputerDetails(username, password, computerIdentifier, details);
        }

        /// <summary>
        /// Advanced asynchronous start; the result is collected with EndSetComputerDetails.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public IAsyncResult BeginSetComputerDetails(string username, string password, string computerIdentifier, ComputerDetails details, AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginSetComputerDetails(username, password, computerIdentifier, details, callback, asyncState);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public void EndSetComputerDetails(IAsyncResult result)
        {
            base.Channel.EndSetComputerDetails(result);
        }
        /// <summary>
        /// Reads the fourth boxed argument back as ComputerDetails.
        /// </summary>
        private IAsyncResult OnBeginSetComputerDetails(object[] inValues, AsyncCallback callback, object asyncState)
        {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            ComputerDetails details = ((ComputerDetails)(inValues[3]));
            return this.BeginSetComputerDetails(username, password, computerIdentifier, details, callback, asyncState);
        }
        
        /// <summary>
        /// Returns null because SetComputerDetails has no return value for the Completed event to
        /// carry.
        /// </summary>
        private object[] OnEndSetComputerDetails(IAsyncResult result)
        {
            this.EndSetComputerDetails(result);
            return null;
        }
        
        /// <summary>
        /// Raises SetComputerDetailsCompleted if subscribed; without a subscriber the outcome is
        /// discarded.
        /// </summary>
        private void OnSetComputerDetailsCompleted(object state)
        {
            if ((this.SetComputerDetailsCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SetComputerDetailsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Starts the upload with a null user state.
        /// </summary>
        public void SetComputerDetailsAsync(string username, string password, string computerIdentifier, ComputerDetails details)
        {
            this.SetComputerDetailsAsync(username, password, computerIdentifier, details, null);
        }
        
        /// <summary>
        /// Each delegate field is filled once per client instance and reused on later calls.
        /// </summary>
        public void SetComputerDetailsAsync(string username, string password, string computerIdentifier, ComputerDetails details, object userState)
        {
            if ((this.onBeginSetComputerDetailsDelegate == null))
            {
                this.onBeginSetComputerDetailsDelegate = new BeginOperationDelegate(OnBeginSetComputerDetails);
            }
            if ((this.onEndSetComputerDetailsDelegate == null))
            {
                this.onEndSetComputerDetailsDelegate = new EndOperationDelegate(OnEndSetComputerDetails);
            }
            if ((this.onSetComputerDetailsCompletedDelegate == null))
            {
                this.onSetComputerDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(OnSetComputerDetailsCompleted);
            }
            // Four arguments in the order OnBeginSetComputerDetails unpacks them.
            base.InvokeAsync(this.onBeginSetComputerDetailsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        details}, this.onEndSetComputerDetailsDelegate, this.onSetComputerDetailsCompletedDelegate, userState);
        }
        #endregion
        #region SetHardwareInfo

        /// <summary>
        /// Blocking upload of a HardwareInfo object for one computer identifier.
        /// </summary>
        public void SetHardwareInfo(string username, string password, string computerIdentifier, HardwareInfo hardwareInfo)
        {
            base.Channel.SetHardwareInfo(username, password, computerIdentifier, hardwareInfo);
        }

        /// <summary>
        /// Forwards to the channel's asynchronous start; pair it with EndSetHardwareInfo.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public IAsyncResult BeginSetHardwareInfo(string username, string password, string computerIdentifier, HardwareInfo hardwareInfo, AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginSetHardwareInfo(username, password, computerIdentifier, hardwareInfo, callback, asyncState);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public void EndSetHardwareInfo(IAsyncResult result)
        {
            base.Channel.EndSetHardwareInfo(result);
        }
        /// <summary>
        /// Index 3 must hold a HardwareInfo instance, as placed by SetHardwareInfoAsync.
        /// </summary>
        private IAsyncResult OnBeginSetHardwareInfo(object[] inValues, AsyncCallback callback, object asyncState)
        {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            HardwareInfo hardwareInfo = ((HardwareInfo)(inValues[3]));
            return this.BeginSetHardwareInfo(username, password, computerIdentifier, hardwareInfo, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the call and returns null, since there is no result to report.
        /// </summary>
        private object[] OnEndSetHardwareInfo(IAsyncResult result)
        {
            this.EndSetHardwareInfo(result);
            return null;
        }
        
        /// <summary>
        /// Raises SetHardwareInfoCompleted on the context captured at call time.
        /// </summary>
        private void OnSetHardwareInfoCompleted(object state)
        {
            if ((this.SetHardwareInfoCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SetHardwareInfoCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Overload that passes null as the user state.
        /// </summary>
        public void SetHardwareInfoAsync(string username, string password, string computerIdentifier, HardwareInfo hardwareInfo)
        {
            this.SetHardwareInfoAsync(username, password, computerIdentifier, hardwareInfo, null);
        }
        
        /// <summary>
        /// Non-blocking form; the outcome is reported only through SetHardwareInfoCompleted.
        /// </summary>
        public void SetHardwareInfoAsync(string username, string password, string computerIdentifier, HardwareInfo hardwareInfo, object userState)
        {
            if ((this.onBeginSetHardwareInfoDelegate == null))
            {
                this.onBeginSetHardwareInfoDelegate = new BeginOperationDelegate(OnBeginSetHardwareInfo);
            }
            if ((this.onEndSetHardwareInfoDelegate == null))
            {
                this.onEndSetHardwareInfoDelegate = new EndOperationDelegate(OnEndSetHardwareInfo);
            }
            if ((this.onSetHardwareInfoCompletedDelegate == null))
            {
                this.onSetHardwareInfoCompletedDelegate = new System.Threading.SendOrPostCallback(OnSetHardwareInfoCompleted);
            }
            // The argument order here is what OnBeginSetHardwareInfo relies on when unpacking.
            base.InvokeAsync(this.onBeginSetHardwareInfoDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        hardwareInfo}, this.onEndSetHardwareInfoDelegate, this.onSetHardwareInfoCompletedDelegate, userState);
        }
        #endregion
        #region SetHardwareHistory

        /// <summary>
        /// Blocking upload of a HardwareHistory object for the given computer identifier.
        /// </summary>
        public void SetHardwareHistory(string username, string password, string computerIdentifier, HardwareHistory history)
        {
            base.Channel.SetHardwareHistory(username, password, computerIdentifier, history);
        }

        /// <summary>
        /// Advanced Begin form that passes callback and asyncState straight to the channel.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public IAsyncResult BeginSetHardwareHistory(string username, string password, string computerIdentifier, HardwareHistory history, AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginSetHardwareHistory(username, password, computerIdentifier, history, callback, asyncState);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public void EndSetHardwareHistory(IAsyncResult result)
        {
            base.Channel.EndSetHardwareHistory(result);
        }
        /// <summary>
        /// Unpacks the four boxed arguments; index 3 is cast to HardwareHistory.
        /// </summary>
        private IAsyncResult OnBeginSetHardwareHistory(object[] inValues, AsyncCallback callback, object asyncState)
        {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            HardwareHistory history = ((HardwareHistory)(inValues[3]));
            return this.BeginSetHardwareHistory(username, password, computerIdentifier, history, callback, asyncState);
        }
        
        /// <summary>
        /// Void operation, so null is handed back to InvokeAsync in place of a results array.
        /// </summary>
        private object[] OnEndSetHardwareHistory(IAsyncResult result)
        {
            this.EndSetHardwareHistory(result);
            return null;
        }
        
        /// <summary>
        /// Raises SetHardwareHistoryCompleted, but only if a handler is attached.
        /// </summary>
        private void OnSetHardwareHistoryCompleted(object state)
        {
            if ((this.SetHardwareHistoryCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SetHardwareHistoryCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Starts the history upload with a null user state.
        /// </summary>
        public void SetHardwareHistoryAsync(string username, string password, string computerIdentifier, HardwareHistory history)
        {
            this.SetHardwareHistoryAsync(username, password, computerIdentifier, history, null);
        }
        
        /// <summary>
        /// Creates the three delegates on first use, then starts the call through InvokeAsync
        /// without blocking.
        /// </summary>
        public void SetHardwareHistoryAsync(string username, string password, string computerIdentifier, HardwareHistory history, object userState)
        {
            if ((this.onBeginSetHardwareHistoryDelegate == null))
            {
                this.onBeginSetHardwareHistoryDelegate = new BeginOperationDelegate(OnBeginSetHardwareHistory);
            }
            if ((this.onEndSetHardwareHistoryDelegate == null))
            {
                this.onEndSetHardwareHistoryDelegate = new EndOperationDelegate(OnEndSetHardwareHistory);
            }
            if ((this.onSetHardwareHistoryCompletedDelegate == null))
            {
                this.onSetHardwareHistoryCompletedDelegate = new System.Threading.SendOrPostCallback(OnSetHardwareHistoryCompleted);
            }
            // Arguments are boxed in the order OnBeginSetHardwareHistory reads them: username,
            // password, computerIdentifier, history.
            base.InvokeAsync(this.onBeginSetHardwareHistoryDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        history}, this.onEndSetHardwareHistoryDelegate, this.onSetHardwareHistoryCompletedDelegate, userState);
        }
        #endregion
        #region SetHardDrives

        /// <summary>
        /// Blocking upload of a HardDrives object for the given computer identifier, sent through
        /// the channel like the other operations.
        /// </summary>
        public void SetHardDrives(string username, string password, string computerIdentifier, HardDrives hardDrives)
        {
            base.Channel.SetHardDrives(username, password, computerIdentifier, hardDrives);
        }

        /// <summary>
        /// Starts the call on the channel and returns its IAsyncResult; the caller must keep it for
        /// EndSetHardDrives.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public IAsyncResult BeginSetHardDrives(string username, string password, string computerIdentifier, HardDrives hardDrives, AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginSetHardDrives(username, password, computerIdentifier, hardDrives, callback, asyncState);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public void EndSetHardDrives(IAsyncResult result)
        {
            base.Channel.EndSetHardDrives(result);
        }
        #endregion
    }
}

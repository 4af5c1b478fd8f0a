/*
 * Offers each operation of the IServer service contract in three calling styles over a WCF
 * channel: a blocking call, a Begin/End pair, and an event-based Async method. The blocking calls
 * and the Begin/End pairs pass their arguments straight to base.Channel. Each Async method packs
 * its arguments into an object array and hands it to ClientBase.InvokeAsync along with three
 * cached delegates. InvokeAsync runs the matching OnBegin method, which unpacks the array by
 * position and calls Begin. It then runs the OnEnd method, which calls End and returns any reply
 * values, and finally posts the OnCompleted method, which raises the operation's Completed event.
 * Every operation takes a username, password and computer identifier ahead of its payload.
 */
namespace RalleZa.Service.ServerService {
    using System;
    
    
    public partial class ServerClient : System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>, RalleZa.Service.ServerService.IServer {
        /// <summary>
        /// End delegate for the registry import report. It finishes the call through
        /// EndReportRegistryImportResult and returns null because the operation has no reply
        /// values, so the results later handed to the completion handler are empty. An exception
        /// thrown by End here is caught by InvokeAsync and reaches subscribers as the Error of the
        /// completion event, not as a throw.
        /// </summary>
        private object[] OnEndReportRegistryImportResult(System.IAsyncResult result) {
            this.EndReportRegistryImportResult(result);
            return null;
        }
        
        /// <summary>
        /// Runs as the SendOrPostCallback that InvokeAsync posts once the call is done. ClientBase
        /// posts it to the SynchronizationContext captured when the Async method started, so a UI
        /// caller receives the event on its own thread. With no subscriber to
        /// ReportRegistryImportResultCompleted, the outcome, including any error, is dropped.
        /// </summary>
        private void OnReportRegistryImportResultCompleted(object state) {
            if ((this.ReportRegistryImportResultCompleted != null)) {
                // The state posted by InvokeAsync is an InvokeAsyncCompletedEventArgs. This cast
                // depends on the method being reached only through that posted callback.
                System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs)(state));
                // A plain AsyncCompletedEventArgs is enough because the operation returns nothing.
                // Only the error, the cancelled flag and the caller's userState are carried over;
                // e.Results is not read.
                this.ReportRegistryImportResultCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts the call with a null userState, so a handler cannot tell several concurrent calls
        /// of this operation apart by their token.
        /// </summary>
        public void ReportRegistryImportResultAsync(string username, string password, string computerIdentifier, string operationId, RalleZa.Types.SystemRegistry.ImportExport.RegistryImportResult result) {
            this.ReportRegistryImportResultAsync(username, password, computerIdentifier, operationId, result, null);
        }
        
        /// <summary>
        /// Starts the registry import report without blocking and returns at once; the outcome is
        /// reported only through ReportRegistryImportResultCompleted. userState comes back
        /// unchanged as UserState in the event, so a caller that sends several reports can match
        /// each event to its request.
        /// </summary>
        public void ReportRegistryImportResultAsync(string username, string password, string computerIdentifier, string operationId, RalleZa.Types.SystemRegistry.ImportExport.RegistryImportResult result, object userState) {
            // The three delegates are built on the first Async call and reused by every later one
            // on this client. After that, each call allocates only the argument array.
            if ((this.onBeginReportRegistryImportResultDelegate == null)) {
                this.onBeginReportRegistryImportResultDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate(this.OnBeginReportRegistryImportResult);
            }
            if ((this.onEndReportRegistryImportResultDelegate == null)) {
                this.onEndReportRegistryImportResultDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate(this.OnEndReportRegistryImportResult);
            }
            // The completion delegate must wrap OnReportRegistryImportResultCompleted, since that
            // method turns the posted state into the public event.
            if ((this.onReportRegistryImportResultCompletedDelegate == null)) {
                this.onReportRegistryImportResultCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnReportRegistryImportResultCompleted);
            }
            // The begin delegate receives this array as inValues in the order shown: username,
            // password, computerIdentifier, operationId, result. The method behind
            // onBeginReportRegistryImportResultDelegate must read the slots in that same order. If
            // one side is reordered without the other, values go to the wrong parameters or the
            // casts fail.
            this.InvokeAsync(this.onBeginReportRegistryImportResultDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        operationId,
                        result}, this.onEndReportRegistryImportResultDelegate, this.onReportRegistryImportResultCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call that waits until the channel call returns. A service fault or
        /// communication error is thrown here to the caller rather than reported through an event.
        /// </summary>
        public void ReportRegistryExportResult(string username, string password, string computerIdentifier, string operationId, RalleZa.Types.SystemRegistry.ImportExport.RegistryExportResult result) {
            base.Channel.ReportRegistryExportResult(username, password, computerIdentifier, operationId, result);
        }
        
        /// <summary>
        /// Forwards to the channel's asynchronous form. The EditorBrowsable Advanced setting hides
        /// this pair from ordinary IntelliSense listings, which steers callers toward the Async
        /// method. A caller using the pair directly must pass the returned IAsyncResult to
        /// EndReportRegistryExportResult to complete the call and see its errors.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginReportRegistryExportResult(string username, string password, string computerIdentifier, string operationId, RalleZa.Types.SystemRegistry.ImportExport.RegistryExportResult result, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginReportRegistryExportResult(username, password, computerIdentifier, operationId, result, callback, asyncState);
        }
        
        /// <summary>
        /// Takes the IAsyncResult returned by BeginReportRegistryExportResult, either from a direct
        /// caller or from the InvokeAsync path through OnEndReportRegistryExportResult. A failure
        /// of the call is thrown from here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndReportRegistryExportResult(System.IAsyncResult result) {
            base.Channel.EndReportRegistryExportResult(result);
        }
        
        /// <summary>
        /// Begin delegate for the Async path. InvokeAsync passes it the array built in
        /// ReportRegistryExportResultAsync along with its own callback and asyncState. Because of
        /// that, End is later driven by InvokeAsync rather than by the original caller.
        /// </summary>
        private System.IAsyncResult OnBeginReportRegistryExportResult(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Slots are read by fixed position, 0 through 4, matching the array order in
            // ReportRegistryExportResultAsync. A null string slot passes through its cast and
            // reaches the channel as a null argument.
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            string operationId = ((string)(inValues[3]));
            // Slot 4 must hold a RegistryExportResult. A value of another type makes this cast
            // throw inside InvokeAsync's begin step.
            RalleZa.Types.SystemRegistry.ImportExport.RegistryExportResult result = ((RalleZa.Types.SystemRegistry.ImportExport.RegistryExportResult)(inValues[4]));
            return this.BeginReportRegistryExportResult(username, password, computerIdentifier, operationId, result, callback, asyncState);
        }
        
        /// <summary>
        /// Returns null because the export report has no reply values.
        /// OnReportRegistryExportResultCompleted never reads results, so nothing downstream expects
        /// an array.
        /// </summary>
        private object[] OnEndReportRegistryExportResult(System.IAsyncResult result) {
            this.EndReportRegistryExportResult(result);
            return null;
        }
        
        /// <summary>
        /// Raises ReportRegistryExportResultCompleted once InvokeAsync posts completion. The null
        /// test skips the raise when no handler is attached, so a failed Async call with no
        /// subscriber leaves no trace.
        /// </summary>
        private void OnReportRegistryExportResultCompleted(object state) {
            if ((this.ReportRegistryExportResultCompleted != null)) {
                System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.ReportRegistryExportResultCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Same as the overload below with a null userState token.
        /// </summary>
        public void ReportRegistryExportResultAsync(string username, string password, string computerIdentifier, string operationId, RalleZa.Types.SystemRegistry.ImportExport.RegistryExportResult result) {
            this.ReportRegistryExportResultAsync(username, password, computerIdentifier, operationId, result, null);
        }
        
        /// <summary>
        /// Non-blocking export report. Errors do not throw from this method; they arrive as Error
        /// on ReportRegistryExportResultCompleted.
        /// </summary>
        public void ReportRegistryExportResultAsync(string username, string password, string computerIdentifier, string operationId, RalleZa.Types.SystemRegistry.ImportExport.RegistryExportResult result, object userState) {
            if ((this.onBeginReportRegistryExportResultDelegate == null)) {
                this.onBeginReportRegistryExportResultDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate(this.OnBeginReportRegistryExportResult);
            }
            if ((this.onEndReportRegistryExportResultDelegate == null)) {
                this.onEndReportRegistryExportResultDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate(this.OnEndReportRegistryExportResult);
            }
            if ((this.onReportRegistryExportResultCompletedDelegate == null)) {
                this.onReportRegistryExportResultCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnReportRegistryExportResultCompleted);
            }
            // Five slots in the order username, password, computerIdentifier, operationId, result.
            // OnBeginReportRegistryExportResult depends on exactly this layout, so both places
            // must change together.
            this.InvokeAsync(this.onBeginReportRegistryExportResultDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        operationId,
                        result}, this.onEndReportRegistryExportResultDelegate, this.onReportRegistryExportResultCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking send of an agent data packet. Unlike the registry reports, it carries no
        /// operationId, only the three identifying strings and the packet.
        /// </summary>
        public void SendAgentData(string username, string password, string computerIdentifier, RalleZa.Types.DataPacketDto dataPacket) {
            base.Channel.SendAgentData(username, password, computerIdentifier, dataPacket);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSendAgentData(string username, string password, string computerIdentifier, RalleZa.Types.DataPacketDto dataPacket, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSendAgentData(username, password, computerIdentifier, dataPacket, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSendAgentData(System.IAsyncResult result) {
            base.Channel.EndSendAgentData(result);
        }
        
        /// <summary>
        /// With no operationId, the packet sits at index 3, so this array is one slot shorter than
        /// the registry report arrays. The indices here must stay in step with SendAgentDataAsync.
        /// </summary>
        private System.IAsyncResult OnBeginSendAgentData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.DataPacketDto dataPacket = ((RalleZa.Types.DataPacketDto)(inValues[3]));
            return this.BeginSendAgentData(username, password, computerIdentifier, dataPacket, callback, asyncState);
        }
        
        /// <summary>
        /// Null result because SendAgentData replies with nothing; any exception from End becomes
        /// the event's Error.
        /// </summary>
        private object[] OnEndSendAgentData(System.IAsyncResult result) {
            this.EndSendAgentData(result);
            return null;
        }
        
        /// <summary>
        /// Converts the posted InvokeAsyncCompletedEventArgs into AsyncCompletedEventArgs for
        /// SendAgentDataCompleted subscribers. Nothing is raised when the event has no handlers.
        /// </summary>
        private void OnSendAgentDataCompleted(object state) {
            if ((this.SendAgentDataCompleted != null)) {
                System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SendAgentDataCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void SendAgentDataAsync(string username, string password, string computerIdentifier, RalleZa.Types.DataPacketDto dataPacket) {
            this.SendAgentDataAsync(username, password, computerIdentifier, dataPacket, null);
        }
        
        /// <summary>
        /// Lazily creates and caches the three SendAgentData delegates, then queues the call
        /// through InvokeAsync. The method returns before the packet is sent, and the caller learns
        /// the result only through SendAgentDataCompleted.
        /// </summary>
        public void SendAgentDataAsync(string username, string password, string computerIdentifier, RalleZa.Types.DataPacketDto dataPacket, object userState) {
            if ((this.onBeginSendAgentDataDelegate == null)) {
                this.onBeginSendAgentDataDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate(this.OnBeginSendAgentData);
            }
            if ((this.onEndSendAgentDataDelegate == null)) {
                this.onEndSendAgentDataDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate(this.OnEndSendAgentData);
            }
            if ((this.onSendAgentDataCompletedDelegate == null)) {
                this.onSendAgentDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSendAgentDataCompleted);
            }
            // Four slots: username, password, computerIdentifier, dataPacket, read back by index
            // in OnBeginSendAgentData.
            this.InvokeAsync(this.onBeginSendAgentDataDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        dataPacket}, this.onEndSendAgentDataDelegate, this.onSendAgentDataCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The only operation here that returns a value. The service's DataPacketDto reply is
        /// handed straight back to the blocking caller.
        /// </summary>
        public RalleZa.Types.DataPacketDto GetVirtualizationData(string username, string password, string computerIdentifier, RalleZa.Types.DataPacketDto dataPacket) {
            return base.Channel.GetVirtualizationData(username, password, computerIdentifier, dataPacket);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetVirtualizationData(string username, string password, string computerIdentifier, RalleZa.Types.DataPacketDto dataPacket, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetVirtualizationData(username, password, computerIdentifier, dataPacket, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the DataPacketDto reply for the call started by BeginGetVirtualizationData; a
        /// failed call throws here instead.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RalleZa.Types.DataPacketDto EndGetVirtualizationData(System.IAsyncResult result) {
            return base.Channel.EndGetVirtualizationData(result);
        }
        
        /// <summary>
        /// Unpacks the four-slot array from GetVirtualizationDataAsync, with index 3 as the
        /// outgoing DataPacketDto, and starts the channel call.
        /// </summary>
        private System.IAsyncResult OnBeginGetVirtualizationData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.DataPacketDto dataPacket = ((RalleZa.Types.DataPacketDto)(inValues[3]));
            return this.BeginGetVirtualizationData(username, password, computerIdentifier, dataPacket, callback, asyncState);
        }
        
        /// <summary>
        /// Unlike the void operations, this wraps the reply in a one-element array. That array
        /// becomes e.Results in OnGetVirtualizationDataCompleted, so slot 0 holds the reply. If End
        /// throws, no array is produced and the event carries the error instead.
        /// </summary>
        private object[] OnEndGetVirtualizationData(System.IAsyncResult result) {
            RalleZa.Types.DataPacketDto retVal = this.EndGetVirtualizationData(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Builds GetVirtualizationDataCompletedEventArgs instead of a plain
        /// AsyncCompletedEventArgs so the reply travels with the event.
        /// </summary>
        private void OnGetVirtualizationDataCompleted(object state) {
            if ((this.GetVirtualizationDataCompleted != null)) {
                System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs)(state));
                // e.Results is passed through as is. After a failed call it is null, so a handler
                // should check Error before reading the reply.
                this.GetVirtualizationDataCompleted(this, new GetVirtualizationDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null userState overload of the virtualization data request.
        /// </summary>
        public void GetVirtualizationDataAsync(string username, string password, string computerIdentifier, RalleZa.Types.DataPacketDto dataPacket) {
            this.GetVirtualizationDataAsync(username, password, computerIdentifier, dataPacket, null);
        }
        
        /// <summary>
        /// Starts the request without blocking. The returned DataPacketDto is available only inside
        /// a GetVirtualizationDataCompleted handler, never from this method.
        /// </summary>
        public void GetVirtualizationDataAsync(string username, string password, string computerIdentifier, RalleZa.Types.DataPacketDto dataPacket, object userState) {
            if ((this.onBeginGetVirtualizationDataDelegate == null)) {
                this.onBeginGetVirtualizationDataDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate(this.OnBeginGetVirtualizationData);
            }
            if ((this.onEndGetVirtualizationDataDelegate == null)) {
                this.onEndGetVirtualizationDataDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate(this.OnEndGetVirtualizationData);
            }
            if ((this.onGetVirtualizationDataCompletedDelegate == null)) {
                this.onGetVirtualizationDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetVirtualizationDataCompleted);
            }
            // The layout must match OnBeginGetVirtualizationData: slot 0 username, 1 password, 2
            // computerIdentifier, 3 dataPacket.
            this.InvokeAsync(this.onBeginGetVirtualizationDataDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        dataPacket}, this.onEndGetVirtualizationDataDelegate, this.onGetVirtualizationDataCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking upload of the replication statuses; any service fault is thrown here.
        /// </summary>
        public void SetVirtualMachineReplicationStatuses(string username, string password, string computerIdentifier, RalleZa.Types.VirtualMachineReplicationStatuses statuses) {
            base.Channel.SetVirtualMachineReplicationStatuses(username, password, computerIdentifier, statuses);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetVirtualMachineReplicationStatuses(string username, string password, string computerIdentifier, RalleZa.Types.VirtualMachineReplicationStatuses statuses, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetVirtualMachineReplicationStatuses(username, password, computerIdentifier, statuses, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetVirtualMachineReplicationStatuses(System.IAsyncResult result) {
            base.Channel.EndSetVirtualMachineReplicationStatuses(result);
        }
        
        /// <summary>
        /// Index 3 is cast to VirtualMachineReplicationStatuses, the type
        /// SetVirtualMachineReplicationStatusesAsync places there.
        /// </summary>
        private System.IAsyncResult OnBeginSetVirtualMachineReplicationStatuses(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.VirtualMachineReplicationStatuses statuses = ((RalleZa.Types.VirtualMachineReplicationStatuses)(inValues[3]));
            return this.BeginSetVirtualMachineReplicationStatuses(username, password, computerIdentifier, statuses, callback, asyncState);
        }
        
        /// <summary>
        /// Null because the operation has no reply; the completion handler reads only error,
        /// cancellation and userState.
        /// </summary>
        private object[] OnEndSetVirtualMachineReplicationStatuses(System.IAsyncResult result) {
            this.EndSetVirtualMachineReplicationStatuses(result);
            return null;
        }
        
        /// <summary>
        /// Raises SetVirtualMachineReplicationStatusesCompleted on the captured context, or does
        /// nothing if no handler is subscribed.
        /// </summary>
        private void OnSetVirtualMachineReplicationStatusesCompleted(object state) {
            if ((this.SetVirtualMachineReplicationStatusesCompleted != null)) {
                System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetVirtualMachineReplicationStatusesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void SetVirtualMachineReplicationStatusesAsync(string username, string password, string computerIdentifier, RalleZa.Types.VirtualMachineReplicationStatuses statuses) {
            this.SetVirtualMachineReplicationStatusesAsync(username, password, computerIdentifier, statuses, null);
        }

        /// <summary>
        /// Non-blocking form of the replication status upload. The delegates are created once per
        /// client, and errors surface only through SetVirtualMachineReplicationStatusesCompleted.
        /// </summary>
        public void SetVirtualMachineReplicationStatusesAsync(string username, string password, string computerIdentifier, RalleZa.Types.VirtualMachineReplicationStatuses statuses, object userState) {
            if ((this.onBeginSetVirtualMachineReplicationStatusesDelegate == null)) {
                this.onBeginSetVirtualMachineReplicationStatusesDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate(this.OnBeginSetVirtualMachineReplicationStatuses);
            }
            if ((this.onEndSetVirtualMachineReplicationStatusesDelegate == null)) {
                this.onEndSetVirtualMachineReplicationStatusesDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate(this.OnEndSetVirtualMachineReplicationStatuses);
            }
            if ((this.onSetVirtualMachineReplicationStatusesCompletedDelegate == null)) {
                this.onSetVirtualMachineReplicationStatusesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetVirtualMachineReplicationStatusesCompleted);
            }
            this.InvokeAsync(this.onBeginSetVirtualMachineReplicationStatusesDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        statuses}, this.onEndSetVirtualMachineReplicationStatusesDelegate, this.onSetVirtualMachineReplicationStatusesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking upload of a VMwareTopology object through the channel.
        /// </summary>
        public void SetVMwareTopology(string username, string password, string computerIdentifier, RalleZa.Types.VMwareTopology topology) {
            base.Channel.SetVMwareTopology(username, password, computerIdentifier, topology);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetVMwareTopology(string username, string password, string computerIdentifier, RalleZa.Types.VMwareTopology topology, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetVMwareTopology(username, password, computerIdentifier, topology, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetVMwareTopology(System.IAsyncResult result) {
            base.Channel.EndSetVMwareTopology(result);
        }
        
        /// <summary>
        /// Reads the topology from slot 3 of the array built in SetVMwareTopologyAsync.
        /// </summary>
        private System.IAsyncResult OnBeginSetVMwareTopology(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.VMwareTopology topology = ((RalleZa.Types.VMwareTopology)(inValues[3]));
            return this.BeginSetVMwareTopology(username, password, computerIdentifier, topology, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the topology upload and returns null since there are no reply values.
        /// </summary>
        private object[] OnEndSetVMwareTopology(System.IAsyncResult result) {
            this.EndSetVMwareTopology(result);
            return null;
        }
        
        /// <summary>
        /// Raises SetVMwareTopologyCompleted, carrying over error, cancellation and userState only.
        /// </summary>
        private void OnSetVMwareTopologyCompleted(object state) {
            if ((this.SetVMwareTopologyCompleted != null)) {
                System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetVMwareTopologyCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void SetVMwareTopologyAsync(string username, string password, string computerIdentifier, RalleZa.Types.VMwareTopology topology) {
            this.SetVMwareTopologyAsync(username, password, computerIdentifier, topology, null);
        }
        
        /// <summary>
        /// Queues the topology upload through InvokeAsync and returns immediately; the outcome
        /// arrives on SetVMwareTopologyCompleted.
        /// </summary>
        public void SetVMwareTopologyAsync(string username, string password, string computerIdentifier, RalleZa.Types.VMwareTopology topology, object userState) {
            if ((this.onBeginSetVMwareTopologyDelegate == null)) {
                this.onBeginSetVMwareTopologyDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate(this.OnBeginSetVMwareTopology);
            }
            if ((this.onEndSetVMwareTopologyDelegate == null)) {
                this.onEndSetVMwareTopologyDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate(this.OnEndSetVMwareTopology);
            }
            if ((this.onSetVMwareTopologyCompletedDelegate == null)) {
                this.onSetVMwareTopologyCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetVMwareTopologyCompleted);
            }
            this.InvokeAsync(this.onBeginSetVMwareTopologyDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        topology}, this.onEndSetVMwareTopologyDelegate, this.onSetVMwareTopologyCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking upload of datacenter details. Like the other Set calls in this class, it
        /// returns nothing and throws on failure.
        /// </summary>
        public void SetVMwareDatacenterDetails(string username, string password, string computerIdentifier, RalleZa.Types.VMwareDatacenterDetails datacenterDetails) {
            base.Channel.SetVMwareDatacenterDetails(username, password, computerIdentifier, datacenterDetails);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetVMwareDatacenterDetails(string username, string password, string computerIdentifier, RalleZa.Types.VMwareDatacenterDetails datacenterDetails, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetVMwareDatacenterDetails(username, password, computerIdentifier, datacenterDetails, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetVMwareDatacenterDetails(System.IAsyncResult result) {
            base.Channel.EndSetVMwareDatacenterDetails(result);
        }
        
        /// <summary>
        /// Slot 3 holds the VMwareDatacenterDetails placed there by
        /// SetVMwareDatacenterDetailsAsync.
        /// </summary>
        private System.IAsyncResult OnBeginSetVMwareDatacenterDetails(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.VMwareDatacenterDetails datacenterDetails = ((RalleZa.Types.VMwareDatacenterDetails)(inValues[3]));
            return this.BeginSetVMwareDatacenterDetails(username, password, computerIdentifier, datacenterDetails, callback, asyncState);
        }
        
        /// <summary>
        /// No reply values, so null is returned to InvokeAsync.
        /// </summary>
        private object[] OnEndSetVMwareDatacenterDetails(System.IAsyncResult result) {
            this.EndSetVMwareDatacenterDetails(result);
            return null;
        }
        
        /// <summary>
        /// Raises SetVMwareDatacenterDetailsCompleted when a handler is attached.
        /// </summary>
        private void OnSetVMwareDatacenterDetailsCompleted(object state) {
            if ((this.SetVMwareDatacenterDetailsCompleted != null)) {
                System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetVMwareDatacenterDetailsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void SetVMwareDatacenterDetailsAsync(string username, string password, string computerIdentifier, RalleZa.Types.VMwareDatacenterDetails datacenterDetails) {
            this.SetVMwareDatacenterDetailsAsync(username, password, computerIdentifier, datacenterDetails, null);
        }
        
        /// <summary>
        /// Non-blocking datacenter upload. The userState given here is returned as UserState on the
        /// completion event.
        /// </summary>
        public void SetVMwareDatacenterDetailsAsync(string username, string password, string computerIdentifier, RalleZa.Types.VMwareDatacenterDetails datacenterDetails, object userState) {
            if ((this.onBeginSetVMwareDatacenterDetailsDelegate == null)) {
                this.onBeginSetVMwareDatacenterDetailsDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate(this.OnBeginSetVMwareDatacenterDetails);
            }
            if ((this.onEndSetVMwareDatacenterDetailsDelegate == null)) {
                this.onEndSetVMwareDatacenterDetailsDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate(this.OnEndSetVMwareDatacenterDetails);
            }
            if ((this.onSetVMwareDatacenterDetailsCompletedDelegate == null)) {
                this.onSetVMwareDatacenterDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetVMwareDatacenterDetailsCompleted);
            }
            this.InvokeAsync(this.onBeginSetVMwareDatacenterDetailsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        datacenterDetails}, this.onEndSetVMwareDatacenterDetailsDelegate, this.onSetVMwareDatacenterDetailsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking upload of cluster details.
        /// </summary>
        public void SetVMwareClusterDetails(string username, string password, string computerIdentifier, RalleZa.Types.VMwareClusterDetails clusterDetails) {
            base.Channel.SetVMwareClusterDetails(username, password, computerIdentifier, clusterDetails);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetVMwareClusterDetails(string username, string password, string computerIdentifier, RalleZa.Types.VMwareClusterDetails clusterDetails, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetVMwareClusterDetails(username, password, computerIdentifier, clusterDetails, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetVMwareClusterDetails(System.IAsyncResult result) {
            base.Channel.EndSetVMwareClusterDetails(result);
        }
        
        /// <summary>
        /// Slot 3 holds the VMwareClusterDetails; slots 0 to 2 are the shared username, password
        /// and computerIdentifier.
        /// </summary>
        private System.IAsyncResult OnBeginSetVMwareClusterDetails(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.VMwareClusterDetails clusterDetails = ((RalleZa.Types.VMwareClusterDetails)(inValues[3]));
            return this.BeginSetVMwareClusterDetails(username, password, computerIdentifier, clusterDetails, callback, asyncState);
        }
        
        /// <summary>
        /// No reply values; null result.
        /// </summary>
        private object[] OnEndSetVMwareClusterDetails(System.IAsyncResult result) {
            this.EndSetVMwareClusterDetails(result);
            return null;
        }
        
        /// <summary>
        /// Raises SetVMwareClusterDetailsCompleted with error, cancellation and userState.
        /// </summary>
        private void OnSetVMwareClusterDetailsCompleted(object state) {
            if ((this.SetVMwareClusterDetailsCompleted != null)) {
                System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetVMwareClusterDetailsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void SetVMwareClusterDetailsAsync(string username, string password, string computerIdentifier, RalleZa.Types.VMwareClusterDetails clusterDetails) {
            this.SetVMwareClusterDetailsAsync(username, password, computerIdentifier, clusterDetails, null);
        }
        
        /// <summary>
        /// Non-blocking cluster upload. It reuses the cached cluster delegates on every call after
        /// the first.
        /// </summary>
        public void SetVMwareClusterDetailsAsync(string username, string password, string computerIdentifier, RalleZa.Types.VMwareClusterDetails clusterDetails, object userState) {
            if ((this.onBeginSetVMwareClusterDetailsDelegate == null)) {
                this.onBeginSetVMwareClusterDetailsDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate(this.OnBeginSetVMwareClusterDetails);
            }
            if ((this.onEndSetVMwareClusterDetailsDelegate == null)) {
                this.onEndSetVMwareClusterDetailsDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate(this.OnEndSetVMwareClusterDetails);
            }
            if ((this.onSetVMwareClusterDetailsCompletedDelegate == null)) {
                this.onSetVMwareClusterDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetVMwareClusterDetailsCompleted);
            }
            this.InvokeAsync(this.onBeginSetVMwareClusterDetailsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        clusterDetails}, this.onEndSetVMwareClusterDetailsDelegate, this.onSetVMwareClusterDetailsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking upload of host details.
        /// </summary>
        public void SetVMwareHostDetails(string username, string password, string computerIdentifier, RalleZa.Types.VMwareHostDetails hostDetails) {
            base.Channel.SetVMwareHostDetails(username, password, computerIdentifier, hostDetails);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetVMwareHostDetails(string username, string password, string computerIdentifier, RalleZa.Types.VMwareHostDetails hostDetails, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetVMwareHostDetails(username, password, computerIdentifier, hostDetails, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetVMwareHostDetails(System.IAsyncResult result) {
            base.Channel.EndSetVMwareHostDetails(result);
        }
        
        /// <summary>
        /// Slot 3 holds the VMwareHostDetails placed there by SetVMwareHostDetailsAsync.
        /// </summary>
        private System.IAsyncResult OnBeginSetVMwareHostDetails(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.VMwareHostDetails hostDetails = ((RalleZa.Types.VMwareHostDetails)(inValues[3]));
            return this.BeginSetVMwareHostDetails(username, password, computerIdentifier, hostDetails, callback, asyncState);
        }
        
        /// <summary>
        /// No reply values; null result.
        /// </summary>
        private object[] OnEndSetVMwareHostDetails(System.IAsyncResult result) {
            this.EndSetVMwareHostDetails(result);
            return null;
        }
        
        /// <summary>
        /// Raises SetVMwareHostDetailsCompleted when subscribed; otherwise the outcome is
        /// discarded.
        /// </summary>
        private void OnSetVMwareHostDetailsCompleted(object state) {
            if ((this.SetVMwareHostDetailsCompleted != null)) {
                System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetVMwareHostDetailsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void SetVMwareHostDetailsAsync(string username, string password, string computerIdentifier, RalleZa.Types.VMwareHostDetails hostDetails) {
            this.SetVMwareHostDetailsAsync(username, password, computerIdentifier, hostDetails, null);
        }
        
        /// <summary>
        /// Non-blocking host upload; results are reported through SetVMwareHostDetailsCompleted.
        /// </summary>
        public void SetVMwareHostDetailsAsync(string username, string password, string computerIdentifier, RalleZa.Types.VMwareHostDetails hostDetails, object userState) {
            if ((this.onBeginSetVMwareHostDetailsDelegate == null)) {
                this.onBeginSetVMwareHostDetailsDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate(this.OnBeginSetVMwareHostDetails);
            }
            if ((this.onEndSetVMwareHostDetailsDelegate == null)) {
                this.onEndSetVMwareHostDetailsDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate(this.OnEndSetVMwareHostDetails);
            }
            if ((this.onSetVMwareHostDetailsCompletedDelegate == null)) {
                this.onSetVMwareHostDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetVMwareHostDetailsCompleted);
            }
            this.InvokeAsync(this.onBeginSetVMwareHostDetailsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        hostDetails}, this.onEndSetVMwareHostDetailsDelegate, this.onSetVMwareHostDetailsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking upload of virtual machine details through the channel.
        /// </summary>
        public void SetVMwareVirtualMachineDetails(string username, string password, string computerIdentifier, RalleZa.Types.VMwareVirtualMachineDetails virtualMachineDetails) {
            base.Channel.SetVMwareVirtualMachineDetails(username, password, computerIdentifier, virtualMachineDetails);
        }
        
        /// <summary>
        /// Begin half of the virtual machine details upload. A direct caller must pair it with
        /// EndSetVMwareVirtualMachineDetails.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetVMwareVirtualMachineDetails(string username, string password, string computerIdentifier, RalleZa.Types.VMwareVirtualMachineDetails virtualMachineDetails, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetVMwareVirtualMachineDetails(username, password, computerIdentifier, virtualMachineDetails, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the upload started by BeginSetVMwareVirtualMachineDetails and throws if the
        /// call failed.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetVMwareVirtualMachineDetails(System.IAsyncResult result) {
            base.Channel.EndSetVMwareVirtualMachineDetails(result);
        }
        
        /// <summary>
        /// Begin delegate for the InvokeAsync path. It expects slot 3 to hold a
        /// VMwareVirtualMachineDetails after the three identifying strings.
        /// </summary>
        private System.IAsyncResult OnBeginSetVMwareVirtualMachineDetails(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.VMwareVirtualMachineDetails virtualMachineDetails = ((RalleZa.Types.VMwareVirtualMachineDetails)(inValues[3]));
            return this.BeginSetVMwareVirtualMachineDetails(username, password, computerIdentifier, virtualMachineDetails, callback, asyncState);
        }
        
        /// <summary>
        /// End delegate for the virtual machine details upload. It returns null since the operation
        /// has no reply, and InvokeAsync catches any exception from End and reports it as the
        /// completion error.
        /// </summary>
        private object[] OnEndSetVMwareVirtualMachineDetails(System.IAsyncResult result) {
            this.EndSetVMwareVirtualMachineDetails(result);
            return null;
        }
    }
}

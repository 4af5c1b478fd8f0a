/*
 * Forwards the server contract's operations to the WCF channel held by ClientBase. These
 * operations cover notifications, task lists, logged-in users, network statuses, terminal and
 * PowerShell states, event log sources and event log items. Each operation appears in up to three
 * forms: a blocking call, a Begin/End pair that passes straight through to the channel, and an
 * event-based Async method. The event-based form packs its arguments into an object array and
 * hands three lazily cached delegates to ClientBase.InvokeAsync. InvokeAsync calls the OnBegin
 * handler, which unpacks the array, then the OnEnd handler, which collects results, and finally
 * the OnCompleted handler, which raises the operation's Completed event. Every call passes the
 * username and password as plain arguments, and all but one also pass a computer identifier.
 */
namespace RalleZa.Service.ServerService
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Threading;
    using RalleZa.Service.ServerService;
    using RalleZa.Types;

    public partial class ServerClient : ClientBase<IServer>, IServer
    {
        /// <summary>
        /// Starts the notifications request without blocking and returns at once; the outcome
        /// arrives later through the completion callback built below, with userState handed back
        /// unchanged in the event arguments.
        /// </summary>
        public void GetCurrentNotificationsAsync(string username, string password, object userState)
        {
            // The three delegates are built on first use and kept in fields, so repeated calls
            // reuse the same instances instead of allocating new ones each time.
            if (this.onBeginGetCurrentNotificationsDelegate == null)
            {
                this.onBeginGetCurrentNotificationsDelegate = new BeginOperationDelegate(this.OnBeginGetCurrentNotifications);
            }
            if (this.onEndGetCurrentNotificationsDelegate == null)
            {
                this.onEndGetCurrentNotificationsDelegate = new EndOperationDelegate(this.OnEndGetCurrentNotifications);
            }
            // SendOrPostCallback is the type InvokeAsync needs for the completion step, which it
            // posts through the synchronization context captured when the call began.
            if (this.onGetCurrentNotificationsCompletedDelegate == null)
            {
                this.onGetCurrentNotificationsCompletedDelegate = new SendOrPostCallback(this.OnGetCurrentNotificationsCompleted);
            }
            // The argument array holds exactly two entries, username then password, and the begin
            // handler must read them at those same indices.
            this.InvokeAsync(this.onBeginGetCurrentNotificationsDelegate, new object[] { username, password }, this.onEndGetCurrentNotificationsDelegate, this.onGetCurrentNotificationsCompletedDelegate, userState);
        }        
        
        /// <summary>
        /// Blocks the calling thread until the channel returns the notifications for the given
        /// computer, and rethrows any channel or service fault directly to the caller.
        /// </summary>
        public Notification[] GetCurrentNotificationsForComputer(string username, string password, string computerIdentifier)
        {
            return base.Channel.GetCurrentNotificationsForComputer(username, password, computerIdentifier);
        }

        /// <summary>
        /// EditorBrowsable Advanced hides these Begin/End members from default IntelliSense
        /// listings; callers must pair every Begin with exactly one End on the returned
        /// IAsyncResult.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public IAsyncResult BeginGetCurrentNotificationsForComputer(string username, string password, string computerIdentifier, AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetCurrentNotificationsForComputer(username, password, computerIdentifier, callback, asyncState);
        }

        /// <summary>
        /// Returns the notifications array, or throws the fault that the asynchronous call
        /// produced, when given the IAsyncResult from the matching Begin call.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Notification[] EndGetCurrentNotificationsForComputer(IAsyncResult result)
        {
            return base.Channel.EndGetCurrentNotificationsForComputer(result);
        }        
        
        /// <summary>
        /// Begin step used by InvokeAsync; it unpacks the argument array built in
        /// GetCurrentNotificationsForComputerAsync, so the indices here must match that array's
        /// order.
        /// </summary>
        private IAsyncResult OnBeginGetCurrentNotificationsForComputer(object[] inValues, AsyncCallback callback, object asyncState)
        {
            string username = (string) inValues[0];
            string password = (string) inValues[1];
            // A non-string value or an array shorter than three entries would throw here, inside
            // the asynchronous invocation.
            string computerIdentifier = (string)inValues[2];
            return this.BeginGetCurrentNotificationsForComputer(username, password, computerIdentifier, callback, asyncState);
        }

        /// <summary>
        /// End step used by InvokeAsync; any fault thrown by EndGetCurrentNotificationsForComputer
        /// propagates from here and is reported through the completion arguments' Error.
        /// </summary>
        private object[] OnEndGetCurrentNotificationsForComputer(IAsyncResult result)
        {
            Notification[] retVal = this.EndGetCurrentNotificationsForComputer(result);
            // Wrapping the array as a single-element object array places the notifications at
            // index 0 of the Results that the completion handler receives.
            return new object[] { retVal };
        }

        /// <summary>
        /// Completion step posted by InvokeAsync; the state argument is the
        /// InvokeAsyncCompletedEventArgs carrying results, error, cancellation flag and userState.
        /// </summary>
        private void OnGetCurrentNotificationsForComputerCompleted(object state)
        {
            // With no subscriber the event is not raised, so the result and any Error from this
            // call go unreported.
            if (this.GetCurrentNotificationsForComputerCompleted != null)
            {
                InvokeAsyncCompletedEventArgs e = (InvokeAsyncCompletedEventArgs) state;
                // Repackages the raw results into the typed event arguments so subscribers can
                // read the notifications without touching the object array.
                this.GetCurrentNotificationsForComputerCompleted(this, new GetCurrentNotificationsForComputerCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Convenience overload that passes a null userState.
        /// </summary>
        public void GetCurrentNotificationsForComputerAsync(string username, string password, string computerIdentifier)
        {
            this.GetCurrentNotificationsForComputerAsync(username, password, computerIdentifier, null);
        }

        /// <summary>
        /// Queues the per-computer notifications request and returns immediately; the result is
        /// delivered through GetCurrentNotificationsForComputerCompleted.
        /// </summary>
        public void GetCurrentNotificationsForComputerAsync(string username, string password, string computerIdentifier, object userState)
        {
            // Lazily creates the begin, end and completion delegates once per client instance and
            // reuses them on later calls.
            if (this.onBeginGetCurrentNotificationsForComputerDelegate == null)
            {
                this.onBeginGetCurrentNotificationsForComputerDelegate = new BeginOperationDelegate(this.OnBeginGetCurrentNotificationsForComputer);
            }
            if (this.onEndGetCurrentNotificationsForComputerDelegate == null)
            {
                this.onEndGetCurrentNotificationsForComputerDelegate = new EndOperationDelegate(this.OnEndGetCurrentNotificationsForComputer);
            }
            if (this.onGetCurrentNotificationsForComputerCompletedDelegate == null)
            {
                this.onGetCurrentNotificationsForComputerCompletedDelegate = new SendOrPostCallback(this.OnGetCurrentNotificationsForComputerCompleted);
            }
            // The array order, username, password and then computerIdentifier, is the contract
            // that OnBeginGetCurrentNotificationsForComputer unpacks by index.
            this.InvokeAsync(this.onBeginGetCurrentNotificationsForComputerDelegate, new object[] { username, password, computerIdentifier }, this.onEndGetCurrentNotificationsForComputerDelegate, this.onGetCurrentNotificationsForComputerCompletedDelegate, userState);
        }  

        /// <summary>
        /// Blocking call that sends the task list for one computer; it returns nothing, and faults
        /// are thrown to the caller.
        /// </summary>
        public void SetTasks(string username, string password, string computerIdentifier, Tasks tasks)
        {
            base.Channel.SetTasks(username, password, computerIdentifier, tasks);
        }

        /// <summary>
        /// Passes straight through to the channel's asynchronous SetTasks; the callback and
        /// asyncState are handed on untouched.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public IAsyncResult BeginSetTasks(string username, string password, string computerIdentifier, Tasks tasks, AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginSetTasks(username, password, computerIdentifier, tasks, callback, asyncState);
        }

        /// <summary>
        /// Completes the call and rethrows any fault; there is no return value to retrieve.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void EndSetTasks(IAsyncResult result)
        {
            base.Channel.EndSetTasks(result);
        }        
        
        /// <summary>
        /// Unpacks the four arguments in the order SetTasksAsync packed them; index 3 must hold a
        /// Tasks instance or be null for the cast to succeed.
        /// </summary>
        private IAsyncResult OnBeginSetTasks(object[] inValues, AsyncCallback callback, object asyncState)
        {
            string username = (string) inValues[0];
            string password = (string) inValues[1];
            string computerIdentifier = (string)inValues[2];
            Tasks tasks = (Tasks)inValues[3];
            return this.BeginSetTasks(username, password, computerIdentifier, tasks, callback, asyncState);
        }

        /// <summary>
        /// End step for an operation with no return value; it exists to finish the call and surface
        /// any fault.
        /// </summary>
        private object[] OnEndSetTasks(IAsyncResult result)
        {
            this.EndSetTasks(result);
            // Null is returned because there are no results; the completion handler below never
            // reads Results.
            return null;
        }

        /// <summary>
        /// Raises SetTasksCompleted with only error, cancellation and userState, since a void
        /// operation has no result to carry.
        /// </summary>
        private void OnSetTasksCompleted(object state)
        {
            if (this.SetTasksCompleted != null)
            {
                InvokeAsyncCompletedEventArgs e = (InvokeAsyncCompletedEventArgs) state;
                // Plain AsyncCompletedEventArgs suffices here, in contrast with the typed
                // arguments that the notifications operation needs.
                this.SetTasksCompleted(this, new AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Convenience overload that passes a null userState.
        /// </summary>
        public void SetTasksAsync(string username, string password, string computerIdentifier, Tasks tasks)
        {
            this.SetTasksAsync(username, password, computerIdentifier, tasks, null);
        }

        /// <summary>
        /// Event-based SetTasks: caches the three delegates on first use, then queues the call
        /// through InvokeAsync and returns immediately.
        /// </summary>
        public void SetTasksAsync(string username, string password, string computerIdentifier, Tasks tasks, object userState)
        {
            if (this.onBeginSetTasksDelegate == null)
            {
                this.onBeginSetTasksDelegate = new BeginOperationDelegate(this.OnBeginSetTasks);
            }
            if (this.onEndSetTasksDelegate == null)
            {
                this.onEndSetTasksDelegate = new EndOperationDelegate(this.OnEndSetTasks);
            }
            if (this.onSetTasksCompletedDelegate == null)
            {
                this.onSetTasksCompletedDelegate = new SendOrPostCallback(this.OnSetTasksCompleted);
            }
            // Four entries: username, password, computerIdentifier and tasks, in the order
            // OnBeginSetTasks reads them.
            this.InvokeAsync(this.onBeginSetTasksDelegate, new object[] { username, password, computerIdentifier, tasks }, this.onEndSetTasksDelegate, this.onSetTasksCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking call that reports the users logged in on the given computer; faults are thrown
        /// directly.
        /// </summary>
        public void SetLoggedInUsers(string username, string password, string computerIdentifier, LoggedInUsers users)
        {
            base.Channel.SetLoggedInUsers(username, password, computerIdentifier, users);
        }

        /// <summary>
        /// Direct pass-through to the channel's Begin method; the caller owns the IAsyncResult and
        /// must pass it to EndSetLoggedInUsers.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public IAsyncResult BeginSetLoggedInUsers(string username, string password, string computerIdentifier, LoggedInUsers users, AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginSetLoggedInUsers(username, password, computerIdentifier, users, callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void EndSetLoggedInUsers(IAsyncResult result)
        {
            base.Channel.EndSetLoggedInUsers(result);
        }        
        
        /// <summary>
        /// Reads the LoggedInUsers value from index 3, matching the packing order in
        /// SetLoggedInUsersAsync.
        /// </summary>
        private IAsyncResult OnBeginSetLoggedInUsers(object[] inValues, AsyncCallback callback, object asyncState)
        {
            string username = (string) inValues[0];
            string password = (string) inValues[1];
            string computerIdentifier = (string)inValues[2];
            LoggedInUsers users = (LoggedInUsers)inValues[3];
            return this.BeginSetLoggedInUsers(username, password, computerIdentifier, users, callback, asyncState);
        }

        /// <summary>
        /// Finishes the call so any fault surfaces, and returns null because the operation yields
        /// nothing.
        /// </summary>
        private object[] OnEndSetLoggedInUsers(IAsyncResult result)
        {
            this.EndSetLoggedInUsers(result);
            return null;
        }

        /// <summary>
        /// Completion step for SetLoggedInUsers; it does nothing unless a handler is attached.
        /// </summary>
        private void OnSetLoggedInUsersCompleted(object state)
        {
            if (this.SetLoggedInUsersCompleted != null)
            {
                InvokeAsyncCompletedEventArgs e = (InvokeAsyncCompletedEventArgs) state;
                this.SetLoggedInUsersCompleted(this, new AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Convenience overload that passes a null userState.
        /// </summary>
        public void SetLoggedInUsersAsync(string username, string password, string computerIdentifier, LoggedInUsers users)
        {
            this.SetLoggedInUsersAsync(username, password, computerIdentifier, users, null);
        }

        /// <summary>
        /// Same lazy delegate caching and InvokeAsync pattern as the other operations, using its
        /// own set of delegate fields.
        /// </summary>
        public void SetLoggedInUsersAsync(string username, string password, string computerIdentifier, LoggedInUsers users, object userState)
        {
            if (this.onBeginSetLoggedInUsersDelegate == null)
            {
                this.onBeginSetLoggedInUsersDelegate = new BeginOperationDelegate(this.OnBeginSetLoggedInUsers);
            }
            if (this.onEndSetLoggedInUsersDelegate == null)
            {
                this.onEndSetLoggedInUsersDelegate = new EndOperationDelegate(this.OnEndSetLoggedInUsers);
            }
            if (this.onSetLoggedInUsersCompletedDelegate == null)
            {
                this.onSetLoggedInUsersCompletedDelegate = new SendOrPostCallback(this.OnSetLoggedInUsersCompleted);
            }
            // The users value travels as the fourth array entry and is unpacked by
            // OnBeginSetLoggedInUsers.
            this.InvokeAsync(this.onBeginSetLoggedInUsersDelegate, new object[] { username, password, computerIdentifier, users }, this.onEndSetLoggedInUsersDelegate, this.onSetLoggedInUsersCompletedDelegate, userState);
        }        
        
        /// <summary>
        /// Blocking call that sends network statuses for one computer.
        /// </summary>
        public void SetNetworkStatuses(string username, string password, string computerIdentifier, NetworkStatuses statuses)
        {
            base.Channel.SetNetworkStatuses(username, password, computerIdentifier, statuses);
        }

        /// <summary>
        /// Pass-through Begin method; the results go to the supplied callback, not to the
        /// SetNetworkStatusesCompleted event.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public IAsyncResult BeginSetNetworkStatuses(string username, string password, string computerIdentifier, NetworkStatuses statuses, AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginSetNetworkStatuses(username, password, computerIdentifier, statuses, callback, asyncState);
        }

        /// <summary>
        /// Ends the asynchronous call; a fault raised by the service surfaces here.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void EndSetNetworkStatuses(IAsyncResult result)
        {
            base.Channel.EndSetNetworkStatuses(result);
        }        
        
        /// <summary>
        /// Unpacks username, password, computerIdentifier and the NetworkStatuses value from
        /// indices 0 to 3.
        /// </summary>
        private IAsyncResult OnBeginSetNetworkStatuses(object[] inValues, AsyncCallback callback, object asyncState)
        {
            string username = (string) inValues[0];
            string password = (string) inValues[1];
            string computerIdentifier = (string)inValues[2];
            NetworkStatuses statuses = (NetworkStatuses)inValues[3];
            return this.BeginSetNetworkStatuses(username, password, computerIdentifier, statuses, callback, asyncState);
        }

        /// <summary>
        /// Void operation: ends the call and returns null results.
        /// </summary>
        private object[] OnEndSetNetworkStatuses(IAsyncResult result)
        {
            this.EndSetNetworkStatuses(result);
            return null;
        }

        /// <summary>
        /// Raises SetNetworkStatusesCompleted on the context captured when the Async call started,
        /// if anyone is subscribed.
        /// </summary>
        private void OnSetNetworkStatusesCompleted(object state)
        {
            if (this.SetNetworkStatusesCompleted != null)
            {
                InvokeAsyncCompletedEventArgs e = (InvokeAsyncCompletedEventArgs) state;
                this.SetNetworkStatusesCompleted(this, new AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Convenience overload that passes a null userState.
        /// </summary>
        public void SetNetworkStatusesAsync(string username, string password, string computerIdentifier, NetworkStatuses statuses)
        {
            this.SetNetworkStatusesAsync(username, password, computerIdentifier, statuses, null);
        }

        /// <summary>
        /// Event-based form of SetNetworkStatuses; it returns before the service call completes.
        /// </summary>
        public void SetNetworkStatusesAsync(string username, string password, string computerIdentifier, NetworkStatuses statuses, object userState)
        {
            if (this.onBeginSetNetworkStatusesDelegate == null)
            {
                this.onBeginSetNetworkStatusesDelegate = new BeginOperationDelegate(this.OnBeginSetNetworkStatuses);
            }
            if (this.onEndSetNetworkStatusesDelegate == null)
            {
                this.onEndSetNetworkStatusesDelegate = new EndOperationDelegate(this.OnEndSetNetworkStatuses);
            }
            if (this.onSetNetworkStatusesCompletedDelegate == null)
            {
                this.onSetNetworkStatusesCompletedDelegate = new SendOrPostCallback(this.OnSetNetworkStatusesCompleted);
            }
            // The packed order must stay in step with OnBeginSetNetworkStatuses whenever
            // parameters change.
            this.InvokeAsync(this.onBeginSetNetworkStatusesDelegate, new object[] { username, password, computerIdentifier, statuses }, this.onEndSetNetworkStatusesDelegate, this.onSetNetworkStatusesCompletedDelegate, userState);
        }        
        
        /// <summary>
        /// Blocking call that sends the terminal state of one computer.
        /// </summary>
        public void SetTerminalState(string username, string password, string computerIdentifier, TerminalState state)
        {
            base.Channel.SetTerminalState(username, password, computerIdentifier, state);
        }

        /// <summary>
        /// Pass-through Begin method for the terminal state.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public IAsyncResult BeginSetTerminalState(string username, string password, string computerIdentifier, TerminalState state, AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginSetTerminalState(username, password, computerIdentifier, state, callback, asyncState);
        }

        /// <summary>
        /// Ends the call; the operation returns nothing, and faults are rethrown.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void EndSetTerminalState(IAsyncResult result)
        {
            base.Channel.EndSetTerminalState(result);
        }        
        
        /// <summary>
        /// Begin step for the event-based path; it casts index 3 to TerminalState.
        /// </summary>
        private IAsyncResult OnBeginSetTerminalState(object[] inValues, AsyncCallback callback, object asyncState)
        {
            string username = (string) inValues[0];
            string password = (string) inValues[1];
            string computerIdentifier = (string)inValues[2];
            // The cast to TerminalState fails with InvalidCastException if the fourth entry holds
            // an object of another type.
            TerminalState state = (TerminalState)inValues[3];
            return this.BeginSetTerminalState(username, password, computerIdentifier, state, callback, asyncState);
        }

        /// <summary>
        /// Completes the call and reports no results.
        /// </summary>
        private object[] OnEndSetTerminalState(IAsyncResult result)
        {
            this.EndSetTerminalState(result);
            return null;
        }

        /// <summary>
        /// Completion step; it raises SetTerminalStateCompleted with the error, cancellation flag
        /// and userState only.
        /// </summary>
        private void OnSetTerminalStateCompleted(object state)
        {
            if (this.SetTerminalStateCompleted != null)
            {
                InvokeAsyncCompletedEventArgs e = (InvokeAsyncCompletedEventArgs) state;
                this.SetTerminalStateCompleted(this, new AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Convenience overload that passes a null userState.
        /// </summary>
        public void SetTerminalStateAsync(string username, string password, string computerIdentifier, TerminalState state)
        {
            this.SetTerminalStateAsync(username, password, computerIdentifier, state, null);
        }

        /// <summary>
        /// Queues SetTerminalState through InvokeAsync using delegates that are built once per
        /// client.
        /// </summary>
        public void SetTerminalStateAsync(string username, string password, string computerIdentifier, TerminalState state, object userState)
        {
            if (this.onBeginSetTerminalStateDelegate == null)
            {
                this.onBeginSetTerminalStateDelegate = new BeginOperationDelegate(this.OnBeginSetTerminalState);
            }
            if (this.onEndSetTerminalStateDelegate == null)
            {
                this.onEndSetTerminalStateDelegate = new EndOperationDelegate(this.OnEndSetTerminalState);
            }
            if (this.onSetTerminalStateCompletedDelegate == null)
            {
                this.onSetTerminalStateCompletedDelegate = new SendOrPostCallback(this.OnSetTerminalStateCompleted);
            }
            // Argument order is username, password, computerIdentifier, state.
            this.InvokeAsync(this.onBeginSetTerminalStateDelegate, new object[] { username, password, computerIdentifier, state }, this.onEndSetTerminalStateDelegate, this.onSetTerminalStateCompletedDelegate, userState);
        }        
        
        /// <summary>
        /// Blocking call that sends the PowerShell state of one computer.
        /// </summary>
        public void SetPowerShellState(string username, string password, string computerIdentifier, PowerShellState state)
        {
            base.Channel.SetPowerShellState(username, password, computerIdentifier, state);
        }

        /// <summary>
        /// Pass-through Begin method for the PowerShell state.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public IAsyncResult BeginSetPowerShellState(string username, string password, string computerIdentifier, PowerShellState state, AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginSetPowerShellState(username, password, computerIdentifier, state, callback, asyncState);
        }

        /// <summary>
        /// Ends the call and surfaces any fault.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void EndSetPowerShellState(IAsyncResult result)
        {
            base.Channel.EndSetPowerShellState(result);
        }        
        
        /// <summary>
        /// Unpacks the four entries, with the PowerShellState at index 3.
        /// </summary>
        private IAsyncResult OnBeginSetPowerShellState(object[] inValues, AsyncCallback callback, object asyncState)
        {
            string username = (string) inValues[0];
            string password = (string) inValues[1];
            string computerIdentifier = (string)inValues[2];
            PowerShellState state = (PowerShellState)inValues[3];
            return this.BeginSetPowerShellState(username, password, computerIdentifier, state, callback, asyncState);
        }

        /// <summary>
        /// Void operation: ends the call and returns null.
        /// </summary>
        private object[] OnEndSetPowerShellState(IAsyncResult result)
        {
            this.EndSetPowerShellState(result);
            return null;
        }

        /// <summary>
        /// Raises SetPowerShellStateCompleted when a handler is attached; otherwise the outcome is
        /// discarded.
        /// </summary>
        private void OnSetPowerShellStateCompleted(object state)
        {
            if (this.SetPowerShellStateCompleted != null)
            {
                InvokeAsyncCompletedEventArgs e = (InvokeAsyncCompletedEventArgs) state;
                this.SetPowerShellStateCompleted(this, new AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Convenience overload that passes a null userState.
        /// </summary>
        public void SetPowerShellStateAsync(string username, string password, string computerIdentifier, PowerShellState state)
        {
            this.SetPowerShellStateAsync(username, password, computerIdentifier, state, null);
        }

        /// <summary>
        /// Event-based SetPowerShellState; the three delegates are cached in their own fields on
        /// first use.
        /// </summary>
        public void SetPowerShellStateAsync(string username, string password, string computerIdentifier, PowerShellState state, object userState)
        {
            if (this.onBeginSetPowerShellStateDelegate == null)
            {
                this.onBeginSetPowerShellStateDelegate = new BeginOperationDelegate(this.OnBeginSetPowerShellState);
            }
            if (this.onEndSetPowerShellStateDelegate == null)
            {
                this.onEndSetPowerShellStateDelegate = new EndOperationDelegate(this.OnEndSetPowerShellState);
            }
            if (this.onSetPowerShellStateCompletedDelegate == null)
            {
                this.onSetPowerShellStateCompletedDelegate = new SendOrPostCallback(this.OnSetPowerShellStateCompleted);
            }
            // The four-entry array must match the indices read in OnBeginSetPowerShellState.
            this.InvokeAsync(this.onBeginSetPowerShellStateDelegate, new object[] { username, password, computerIdentifier, state }, this.onEndSetPowerShellStateDelegate, this.onSetPowerShellStateCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking call that sends event log sources for one computer, routed to the channel's
        /// SetEventLogSources operation.
        /// </summary>
        public void SetEventLogSources(string username, string password, string computerIdentifier, EventLogSources eventLogSources)
        {
            base.Channel.SetEventLogSources(username, password, computerIdentifier, eventLogSources);
        }

        /// <summary>
        /// Pass-through Begin method for SetEventLogSources.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public IAsyncResult BeginSetEventLogSources(string username, string password, string computerIdentifier, EventLogSources eventLogSources, AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginSetEventLogSources(username, password, computerIdentifier, eventLogSources, callback, asyncState);
        }

        /// <summary>
        /// Ends the SetEventLogSources call and surfaces any fault.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void EndSetEventLogSources(IAsyncResult result)
        {
            base.Channel.EndSetEventLogSources(result);
        }        
        
        /// <summary>
        /// Begin step; index 3 carries the EventLogSources value.
        /// </summary>
        private IAsyncResult OnBeginSetEventLogSources(object[] inValues, AsyncCallback callback, object asyncState)
        {
            string username = (string) inValues[0];
            string password = (string) inValues[1];
            string computerIdentifier = (string)inValues[2];
            // A null entry casts without error and is sent on to the channel as null.
            EventLogSources eventLogSources = (EventLogSources)inValues[3];
            return this.BeginSetEventLogSources(username, password, computerIdentifier, eventLogSources, callback, asyncState);
        }

        private object[] OnEndSetEventLogSources(IAsyncResult result)
        {
            this.EndSetEventLogSources(result);
            return null;
        }

        /// <summary>
        /// Completion step for SetEventLogSources; a void result, so only error, cancellation and
        /// userState are passed on.
        /// </summary>
        private void OnSetEventLogSourcesCompleted(object state)
        {
            if (this.SetEventLogSourcesCompleted != null)
            {
                InvokeAsyncCompletedEventArgs e = (InvokeAsyncCompletedEventArgs) state;
                this.SetEventLogSourcesCompleted(this, new AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Convenience overload that passes a null userState.
        /// </summary>
        public void SetEventLogSourcesAsync(string username, string password, string computerIdentifier, EventLogSources eventLogSources)
        {
            this.SetEventLogSourcesAsync(username, password, computerIdentifier, eventLogSources, null);
        }

        /// <summary>
        /// Queues SetEventLogSources through InvokeAsync and returns immediately.
        /// </summary>
        public void SetEventLogSourcesAsync(string username, string password, string computerIdentifier, EventLogSources eventLogSources, object userState)
        {
            if (this.onBeginSetEventLogSourcesDelegate == null)
            {
                this.onBeginSetEventLogSourcesDelegate = new BeginOperationDelegate(this.OnBeginSetEventLogSources);
            }
            if (this.onEndSetEventLogSourcesDelegate == null)
            {
                this.onEndSetEventLogSourcesDelegate = new EndOperationDelegate(this.OnEndSetEventLogSources);
            }
            if (this.onSetEventLogSourcesCompletedDelegate == null)
            {
                this.onSetEventLogSourcesCompletedDelegate = new SendOrPostCallback(this.OnSetEventLogSourcesCompleted);
            }
            // Same argument shape as SetAllEventLogSourcesAsync, but routed through a separate set
            // of delegates to a different channel operation.
            this.InvokeAsync(this.onBeginSetEventLogSourcesDelegate, new object[] { username, password, computerIdentifier, eventLogSources }, this.onEndSetEventLogSourcesDelegate, this.onSetEventLogSourcesCompletedDelegate, userState);
        }        
        
        /// <summary>
        /// Blocking call to the channel's SetAllEventLogSources operation, which is distinct from
        /// SetEventLogSources even though it takes the same parameters.
        /// </summary>
        public void SetAllEventLogSources(string username, string password, string computerIdentifier, EventLogSources eventLogSources)
        {
            base.Channel.SetAllEventLogSources(username, password, computerIdentifier, eventLogSources);
        }

        /// <summary>
        /// Pass-through Begin method for SetAllEventLogSources.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public IAsyncResult BeginSetAllEventLogSources(string username, string password, string computerIdentifier, EventLogSources eventLogSources, AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginSetAllEventLogSources(username, password, computerIdentifier, eventLogSources, callback, asyncState);
        }

        /// <summary>
        /// Ends the SetAllEventLogSources call and surfaces any fault.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void EndSetAllEventLogSources(IAsyncResult result)
        {
            base.Channel.EndSetAllEventLogSources(result);
        }

        /// <summary>
        /// Begin step for SetAllEventLogSources; it unpacks the same four-entry layout as
        /// OnBeginSetEventLogSources.
        /// </summary>
        private IAsyncResult OnBeginSetAllEventLogSources(object[] inValues, AsyncCallback callback, object asyncState)
        {
            string username = (string) inValues[0];
            string password = (string) inValues[1];
            string computerIdentifier = (string)inValues[2];
            // The value at index 3 is forwarded as the EventLogSources argument.
            EventLogSources eventLogSources = (EventLogSources)inValues[3];
            return this.BeginSetAllEventLogSources(username, password, computerIdentifier, eventLogSources, callback, asyncState);
        }

        /// <summary>
        /// Void operation: ends the call and returns null results.
        /// </summary>
        private object[] OnEndSetAllEventLogSources(IAsyncResult result)
        {
            this.EndSetAllEventLogSources(result);
            return null;
        }

        /// <summary>
        /// Raises SetAllEventLogSourcesCompleted, not SetEventLogSourcesCompleted, so subscribers
        /// of one do not see completions of the other.
        /// </summary>
        private void OnSetAllEventLogSourcesCompleted(object state)
        {
            if (this.SetAllEventLogSourcesCompleted != null)
            {
                InvokeAsyncCompletedEventArgs e = (InvokeAsyncCompletedEventArgs) state;
                this.SetAllEventLogSourcesCompleted(this, new AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Convenience overload that passes a null userState.
        /// </summary>
        public void SetAllEventLogSourcesAsync(string username, string password, string computerIdentifier, EventLogSources eventLogSources)
        {
            this.SetAllEventLogSourcesAsync(username, password, computerIdentifier, eventLogSources, null);
        }

        /// <summary>
        /// Event-based SetAllEventLogSources, with its own cached delegates.
        /// </summary>
        public void SetAllEventLogSourcesAsync(string username, string password, string computerIdentifier, EventLogSources eventLogSources, object userState)
        {
            if (this.onBeginSetAllEventLogSourcesDelegate == null)
            {
                this.onBeginSetAllEventLogSourcesDelegate = new BeginOperationDelegate(this.OnBeginSetAllEventLogSources);
            }
            if (this.onEndSetAllEventLogSourcesDelegate == null)
            {
                this.onEndSetAllEventLogSourcesDelegate = new EndOperationDelegate(this.OnEndSetAllEventLogSources);
            }
            if (this.onSetAllEventLogSourcesCompletedDelegate == null)
            {
                this.onSetAllEventLogSourcesCompletedDelegate = new SendOrPostCallback(this.OnSetAllEventLogSourcesCompleted);
            }
            // Four entries in the order OnBeginSetAllEventLogSources reads them.
            this.InvokeAsync(this.onBeginSetAllEventLogSourcesDelegate, new object[] { username, password, computerIdentifier, eventLogSources }, this.onEndSetAllEventLogSourcesDelegate, this.onSetAllEventLogSourcesCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking call that sends a batch of event log items for one device and source, starting
        /// at fromIndex; all seven arguments go to the channel unchanged.
        /// </summary>
        public void SetEventLogItems(string username, string password, string computerIdentifier, string deviceIdentifier, string eventLogSourceIdentifier, int fromIndex, EventLogItem[] eventLogItems)
        {
            base.Channel.SetEventLogItems(username, password, computerIdentifier, deviceIdentifier, eventLogSourceIdentifier, fromIndex, eventLogItems);
        }
        
        /// <summary>
        /// Pass-through Begin method that takes the seven operation arguments plus callback and
        /// asyncState.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public IAsyncResult BeginSetEventLogItems(string username, string password, string computerIdentifier, string deviceIdentifier, string eventLogSourceIdentifier, int fromIndex, EventLogItem[] eventLogItems, AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginSetEventLogItems(username, password, computerIdentifier, deviceIdentifier, eventLogSourceIdentifier, fromIndex, eventLogItems, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the SetEventLogItems call and surfaces any fault.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void EndSetEventLogItems(IAsyncResult result)
        {
            base.Channel.EndSetEventLogItems(result);
        }

        /// <summary>
        /// Begin step with the widest array in this group: seven entries, unpacked by position.
        /// </summary>
        private IAsyncResult OnBeginSetEventLogItems(object[] inValues, AsyncCallback callback, object asyncState)
        {
            string username = (string)inValues[0];
            string password = (string)inValues[1];
            string computerIdentifier = (string)inValues[2];
            string deviceIdentifier = (string)inValues[3];
            string eventLogSourceIdentifier = (string)inValues[4];
            // fromIndex was boxed as an int when packed, and unboxing must use exactly int; a
            // boxed long or short here would throw InvalidCastException.
            int fromIndex = (int)inValues[5];
            // Index 6 holds the item array itself, so the channel receives that same array
            // instance.
            EventLogItem[] eventLogItems = (EventLogItem[])inValues[6];
            return this.BeginSetEventLogItems(username, password, computerIdentifier, deviceIdentifier, eventLogSourceIdentifier, fromIndex, eventLogItems, callback, asyncState);
        }

        /// <summary>
        /// Void operation: ends the call and returns null.
        /// </summary>
        private object[] OnEndSetEventLogItems(IAsyncResult result)
        {
            this.EndSetEventLogItems(result);
            return null;
        }

        /// <summary>
        /// Raises SetEventLogItemsCompleted with the error, cancellation flag and userState when a
        /// handler is attached.
        /// </summary>
        private void OnSetEventLogItemsCompleted(object state)
        {
            if (this.SetEventLogItemsCompleted != null)
            {
                InvokeAsyncCompletedEventArgs e = (InvokeAsyncCompletedEventArgs) state;
                this.SetEventLogItemsCompleted(this, new AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Convenience overload that passes a null userState.
        /// </summary>
        public void SetEventLogItemsAsync(string username, string password, string computerIdentifier, string deviceIdentifier, string eventLogSourceIdentifier, int fromIndex, EventLogItem[] eventLogItems)
        {
            this.SetEventLogItemsAsync(username, password, computerIdentifier, deviceIdentifier, eventLogSourceIdentifier, fromIndex, eventLogItems, null);
        }

        /// <summary>
        /// Queues SetEventLogItems through InvokeAsync with lazily created delegates.
        /// </summary>
        public void SetEventLogItemsAsync(string username, string password, string computerIdentifier, string deviceIdentifier, string eventLogSourceIdentifier, int fromIndex, EventLogItem[] eventLogItems, object userState)
        {
            if (this.onBeginSetEventLogItemsDelegate == null)
            {
                this.onBeginSetEventLogItemsDelegate = new BeginOperationDelegate(this.OnBeginSetEventLogItems);
            }
            if (this.onEndSetEventLogItemsDelegate == null)
            {
                this.onEndSetEventLogItemsDelegate = new EndOperationDelegate(this.OnEndSetEventLogItems);
            }
            if (this.onSetEventLogItemsCompletedDelegate == null)
            {
                this.onSetEventLogItemsCompletedDelegate = new SendOrPostCallback(this.OnSetEventLogItemsCompleted);
            }
            // Order: username, password, computerIdentifier, deviceIdentifier,
            // eventLogSourceIdentifier, fromIndex, eventLogItems; OnBeginSetEventLogItems reads
            // these by position, so inserting a parameter means updating both places.
            this.InvokeAsync(this.onBeginSetEventLogItemsDelegate, new object[] { username, password, computerIdentifier, deviceIdentifier, eventLogSourceIdentifier, fromIndex, eventLogItems }, this.onEndSetEventLogItemsDelegate, this.onSetEventLogItemsCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking variant of SetEventLogItems that also passes three flags selecting errors,
        /// warnings and informational items; the flags are forwarded as given.
        /// </summary>
        public void SetEventLogItemsByType(string username, string password, string computerIdentifier, string deviceIdentifier, string eventLogSourceIdentifier, int fromIndex, bool includeErrors, bool includeWarnings, bool includeInformations, EventLogItem[] eventLogItems)
        {
            base.Channel.SetEventLogItemsByType(username, password, computerIdentifier, deviceIdentifier, eventLogSourceIdentifier, fromIndex, includeErrors, includeWarnings, includeInformations, eventLogItems);
        }

        /// <summary>
        /// Pass-through Begin method for SetEventLogItemsByType, carrying all ten operation
        /// arguments plus callback and asyncState.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public IAsyncResult BeginSetEventLogItemsByType(string username, string password, string computerIdentifier, string deviceIdentifier, string eventLogSourceIdentifier, int fromIndex, bool includeErrors, bool includeWarnings, bool includeInformations, EventLogItem[] eventLogItems, AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginSetEventLogItemsByType(username, password, computerIdentifier, deviceIdentifier, eventLogSourceIdentifier, fromIndex, includeErrors, includeWarnings, includeInformations, eventLogItems, callback, asyncState);
        }

        /// <summary>
        /// Ends SetEventLogItemsByType; there is no result, and a fault from the service is
        /// rethrown here.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void EndSetEventLogItemsByType(IAsyncResult result)
        {
            base.Channel.EndSetEventLogItemsByType(result);
        }       
        
    }
}

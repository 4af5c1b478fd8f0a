/*
 * Exposes remote service operations through a WCF client proxy built on ClientBase. Operations
 * come as a blocking call, a Begin/End pair, or an event-based Async call that reports back
 * through a matching Completed event. Blocking and Begin/End members forward straight to the base
 * class Channel. The event-based path works like this: the public Async method caches three
 * delegates and hands them to ClientBase.InvokeAsync. InvokeAsync calls the private OnBegin
 * adapter, which unpacks the argument array into the public Begin method; then the OnEnd adapter
 * wraps the End result in an object array; finally the OnCompleted adapter raises the public
 * event. The order in which each Async method packs its argument array must match the indexes its
 * OnBegin adapter reads.
 */
namespace RalleZa.Service.ServerService
{
    using System;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Threading;
    using RalleZa.Types;
    using RalleZa.Types.MFA;

#pragma warning disable 1591
    public partial class ServerClient : ClientBase<IServer>, IServer
    {
        /// <summary>
        /// Starts the two-step authorization call on the channel and returns at once with an
        /// IAsyncResult. The callback runs when the reply arrives, and that same IAsyncResult must
        /// then be passed to EndProcessTwoStepAuthorization to get the outcome. The Advanced
        /// attribute only hides the member from default editor listings; it does not restrict
        /// callers.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public IAsyncResult BeginProcessTwoStepAuthorization(String username, String password, MFAProcessAuthorizationRequestParameters parameters, AsyncCallback callback, Object asyncState)
        {
            return Channel.BeginProcessTwoStepAuthorization(username, password, parameters, callback, asyncState);
        }

        /// <summary>
        /// Finishes a call started by BeginProcessTwoStepAuthorization and returns the
        /// MFAAuthorization the service sent back. Under the Begin/End pattern, errors from the
        /// call surface here as exceptions rather than in Begin.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public MFAAuthorization EndProcessTwoStepAuthorization(IAsyncResult result)
        {
            return Channel.EndProcessTwoStepAuthorization(result);
        }

        /// <summary>
        /// Matches the BeginOperationDelegate signature that InvokeAsync expects. The array is the
        /// one built in ProcessTwoStepAuthorizationAsync, so its slots hold username, password and
        /// parameters at indexes 0 to 2. A mismatched order or type throws InvalidCastException,
        /// while null entries pass through the casts unchanged.
        /// </summary>
        private IAsyncResult OnBeginProcessTwoStepAuthorization(Object[] inValues, AsyncCallback callback, Object asyncState)
        {
            String username = (String)inValues[0];
            String password = (String)inValues[1];
            MFAProcessAuthorizationRequestParameters parameters = (MFAProcessAuthorizationRequestParameters)inValues[2];
            return BeginProcessTwoStepAuthorization(username, password, parameters, callback, asyncState);
        }

        /// <summary>
        /// Matches the EndOperationDelegate signature. The single returned value is wrapped in a
        /// one-element array, so the completed event args receive it as Results[0].
        /// </summary>
        private Object[] OnEndProcessTwoStepAuthorization(IAsyncResult result)
        {
            MFAAuthorization retVal = EndProcessTwoStepAuthorization(result);
            return new Object[] { retVal };
        }

        /// <summary>
        /// Runs as the SendOrPostCallback that InvokeAsync invokes once the call has finished and
        /// the End adapter has run. State arrives typed as Object but is always an
        /// InvokeAsyncCompletedEventArgs here. If nobody subscribed to the event, both the result
        /// and any error are dropped without notice.
        /// </summary>
        private void OnProcessTwoStepAuthorizationCompleted(Object state)
        {
            if (ProcessTwoStepAuthorizationCompleted != null)
            {
                InvokeAsyncCompletedEventArgs e = (InvokeAsyncCompletedEventArgs)state;
                // Copies the result array, error, cancellation flag and user token into the
                // operation-specific event args. Handlers therefore see exactly what InvokeAsync
                // collected.
                ProcessTwoStepAuthorizationCompleted(this, new ProcessTwoStepAuthorizationCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Convenience overload that passes null as the user state token. With null, handlers
        /// cannot use UserState to tell concurrent calls apart.
        /// </summary>
        public void ProcessTwoStepAuthorizationAsync(String username, String password, MFAProcessAuthorizationRequestParameters parameters)
        {
            ProcessTwoStepAuthorizationAsync(username, password, parameters, null);
        }

        /// <summary>
        /// Event-based entry point: returns immediately, and the outcome arrives later through
        /// ProcessTwoStepAuthorizationCompleted.
        /// </summary>
        public void ProcessTwoStepAuthorizationAsync(String username, String password, MFAProcessAuthorizationRequestParameters parameters, Object userState)
        {
            // Each of the three delegates is created on first use and kept in a field, so later
            // calls reuse the same instances instead of allocating new ones per call.
            if (onBeginProcessTwoStepAuthorizationDelegate == null)
            {
                onBeginProcessTwoStepAuthorizationDelegate = new BeginOperationDelegate(OnBeginProcessTwoStepAuthorization);
            }
            if (onEndProcessTwoStepAuthorizationDelegate == null)
            {
                onEndProcessTwoStepAuthorizationDelegate = new EndOperationDelegate(OnEndProcessTwoStepAuthorization);
            }
            if (onProcessTwoStepAuthorizationCompletedDelegate == null)
            {
                onProcessTwoStepAuthorizationCompletedDelegate = new SendOrPostCallback(OnProcessTwoStepAuthorizationCompleted);
            }
            // InvokeAsync captures the caller's synchronization context and calls the begin
            // delegate with this array. When the reply arrives, it runs the end delegate and posts
            // the completion callback back to that context, so on a UI thread the handler runs on
            // the UI thread. Element order here must stay in step with the indexes read in
            // OnBeginProcessTwoStepAuthorization.
            InvokeAsync(onBeginProcessTwoStepAuthorizationDelegate, new Object[] { username, password, parameters }, onEndProcessTwoStepAuthorizationDelegate, onProcessTwoStepAuthorizationCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking form: the calling thread waits until the service replies with an
        /// MFAAuthorization, or until the channel throws.
        /// </summary>
        public MFAAuthorization CheckTwoStepAuthorization(String username, String password, MFAAuthorizationCheckParameters parameters)
        {
            return Channel.CheckTwoStepAuthorization(username, password, parameters);
        }

        /// <summary>
        /// Starts the authorization check without blocking. The returned IAsyncResult must later be
        /// passed to EndCheckTwoStepAuthorization.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public IAsyncResult BeginCheckTwoStepAuthorization(String username, String password, MFAAuthorizationCheckParameters parameters, AsyncCallback callback, Object asyncState)
        {
            return Channel.BeginCheckTwoStepAuthorization(username, password, parameters, callback, asyncState);
        }

        /// <summary>
        /// Completes the check started by BeginCheckTwoStepAuthorization and returns its
        /// MFAAuthorization. A failed call is rethrown here.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public MFAAuthorization EndCheckTwoStepAuthorization(IAsyncResult result)
        {
            return Channel.EndCheckTwoStepAuthorization(result);
        }

        /// <summary>
        /// Unpacks the array built in CheckTwoStepAuthorizationAsync. Index 2 must hold an
        /// MFAAuthorizationCheckParameters, not the process-request parameters type used by the
        /// sibling operation.
        /// </summary>
        private IAsyncResult OnBeginCheckTwoStepAuthorization(Object[] inValues, AsyncCallback callback, Object asyncState)
        {
            String username = (String)inValues[0];
            String password = (String)inValues[1];
            MFAAuthorizationCheckParameters parameters = (MFAAuthorizationCheckParameters)inValues[2];
            return BeginCheckTwoStepAuthorization(username, password, parameters, callback, asyncState);
        }

        /// <summary>
        /// Wraps the single MFAAuthorization in a one-element array, which becomes Results in the
        /// completed event.
        /// </summary>
        private Object[] OnEndCheckTwoStepAuthorization(IAsyncResult result)
        {
            MFAAuthorization retVal = EndCheckTwoStepAuthorization(result);
            return new Object[] { retVal };
        }

        /// <summary>
        /// Raised through the context captured by InvokeAsync. Without a subscriber, the result and
        /// any error are discarded.
        /// </summary>
        private void OnCheckTwoStepAuthorizationCompleted(Object state)
        {
            if (CheckTwoStepAuthorizationCompleted != null)
            {
                InvokeAsyncCompletedEventArgs e = (InvokeAsyncCompletedEventArgs)state;
                CheckTwoStepAuthorizationCompleted(this, new CheckTwoStepAuthorizationCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Same as the five-argument overload with a null user state token.
        /// </summary>
        public void CheckTwoStepAuthorizationAsync(String username, String password, MFAAuthorizationCheckParameters parameters)
        {
            CheckTwoStepAuthorizationAsync(username, password, parameters, null);
        }

        /// <summary>
        /// Returns at once; the outcome is reported only through
        /// CheckTwoStepAuthorizationCompleted.
        /// </summary>
        public void CheckTwoStepAuthorizationAsync(String username, String password, MFAAuthorizationCheckParameters parameters, Object userState)
        {
            // Lazily creates and caches the begin, end and completion delegates so repeated calls
            // do not allocate them again.
            if (onBeginCheckTwoStepAuthorizationDelegate == null)
            {
                onBeginCheckTwoStepAuthorizationDelegate = new BeginOperationDelegate(OnBeginCheckTwoStepAuthorization);
            }
            if (onEndCheckTwoStepAuthorizationDelegate == null)
            {
                onEndCheckTwoStepAuthorizationDelegate = new EndOperationDelegate(OnEndCheckTwoStepAuthorization);
            }
            if (onCheckTwoStepAuthorizationCompletedDelegate == null)
            {
                onCheckTwoStepAuthorizationCompletedDelegate = new SendOrPostCallback(OnCheckTwoStepAuthorizationCompleted);
            }
            // Packs username, password and parameters at indexes 0, 1 and 2, matching
            // OnBeginCheckTwoStepAuthorization.
            InvokeAsync(onBeginCheckTwoStepAuthorizationDelegate, new Object[] { username, password, parameters }, onEndCheckTwoStepAuthorizationDelegate, onCheckTwoStepAuthorizationCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking call with no return value; success is signalled only by returning without an
        /// exception.
        /// </summary>
        public void SetSqlServerInfo(String username, String password, String computerIdentifier, DbServer serverInfo)
        {
            Channel.SetSqlServerInfo(username, password, computerIdentifier, serverInfo);
        }

        /// <summary>
        /// Starts sending the server info and returns an IAsyncResult that must be handed to
        /// EndSetSqlServerInfo.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public IAsyncResult BeginSetSqlServerInfo(String username, String password, String computerIdentifier, DbServer serverInfo, AsyncCallback callback, Object asyncState)
        {
            return Channel.BeginSetSqlServerInfo(username, password, computerIdentifier, serverInfo, callback, asyncState);
        }

        /// <summary>
        /// Waits for or confirms completion of BeginSetSqlServerInfo. It returns nothing, so its
        /// only job is to surface a failure as an exception.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void EndSetSqlServerInfo(IAsyncResult result)
        {
            Channel.EndSetSqlServerInfo(result);
        }

        /// <summary>
        /// Reads four slots in the order SetSqlServerInfoAsync packed them. For example, an array
        /// of username, password, computer identifier and server info maps to indexes 0, 1, 2 and
        /// 3.
        /// </summary>
        private IAsyncResult OnBeginSetSqlServerInfo(Object[] inValues, AsyncCallback callback, Object asyncState)
        {
            String username = (String)inValues[0];
            String password = (String)inValues[1];
            String computerIdentifier = (String)inValues[2];
            DbServer serverInfo = (DbServer)inValues[3];
            return BeginSetSqlServerInfo(username, password, computerIdentifier, serverInfo, callback, asyncState);
        }

        /// <summary>
        /// Returns null instead of an array because the operation has no output. That is why its
        /// completed event uses the plain AsyncCompletedEventArgs.
        /// </summary>
        private Object[] OnEndSetSqlServerInfo(IAsyncResult result)
        {
            EndSetSqlServerInfo(result);
            return null;
        }

        /// <summary>
        /// With no result to pass on, the event carries only the error, the cancellation flag and
        /// the caller's token.
        /// </summary>
        private void OnSetSqlServerInfoCompleted(Object state)
        {
            if (SetSqlServerInfoCompleted != null)
            {
                InvokeAsyncCompletedEventArgs e = (InvokeAsyncCompletedEventArgs)state;
                SetSqlServerInfoCompleted(this, new AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Overload that supplies a null user state.
        /// </summary>
        public void SetSqlServerInfoAsync(String username, String password, String computerIdentifier, DbServer serverInfo)
        {
            SetSqlServerInfoAsync(username, password, computerIdentifier, serverInfo, null);
        }

        /// <summary>
        /// Event-based form; completion is reported through SetSqlServerInfoCompleted.
        /// </summary>
        public void SetSqlServerInfoAsync(String username, String password, String computerIdentifier, DbServer serverInfo, Object userState)
        {
            // The delegates are built once and cached so each later call reuses them.
            if (onBeginSetSqlServerInfoDelegate == null)
            {
                onBeginSetSqlServerInfoDelegate = new BeginOperationDelegate(OnBeginSetSqlServerInfo);
            }
            if (onEndSetSqlServerInfoDelegate == null)
            {
                onEndSetSqlServerInfoDelegate = new EndOperationDelegate(OnEndSetSqlServerInfo);
            }
            if (onSetSqlServerInfoCompletedDelegate == null)
            {
                onSetSqlServerInfoCompletedDelegate = new SendOrPostCallback(OnSetSqlServerInfoCompleted);
            }
            // The four values are packed in the exact order OnBeginSetSqlServerInfo unpacks them;
            // reordering either side breaks the casts.
            InvokeAsync(onBeginSetSqlServerInfoDelegate, new Object[] { username, password, computerIdentifier, serverInfo }, onEndSetSqlServerInfoDelegate, onSetSqlServerInfoCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking call that sends the database list for one computer identifier and returns
        /// nothing.
        /// </summary>
        public void SetSqlServerDatabases(String username, String password, String computerIdentifier, DbDatabases databases)
        {
            Channel.SetSqlServerDatabases(username, password, computerIdentifier, databases);
        }

        /// <summary>
        /// Starts the databases call; the IAsyncResult must be passed to EndSetSqlServerDatabases
        /// to complete it.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public IAsyncResult BeginSetSqlServerDatabases(String username, String password, String computerIdentifier, DbDatabases databases, AsyncCallback callback, Object asyncState)
        {
            return Channel.BeginSetSqlServerDatabases(username, password, computerIdentifier, databases, callback, asyncState);
        }

        /// <summary>
        /// Completes the databases call and rethrows any failure; there is no result to return.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void EndSetSqlServerDatabases(IAsyncResult result)
        {
            Channel.EndSetSqlServerDatabases(result);
        }

        /// <summary>
        /// Slot 3 must hold the DbDatabases value packed by SetSqlServerDatabasesAsync; the first
        /// three slots are the shared credential and identifier strings.
        /// </summary>
        private IAsyncResult OnBeginSetSqlServerDatabases(Object[] inValues, AsyncCallback callback, Object asyncState)
        {
            String username = (String)inValues[0];
            String password = (String)inValues[1];
            String computerIdentifier = (String)inValues[2];
            DbDatabases databases = (DbDatabases)inValues[3];
            return BeginSetSqlServerDatabases(username, password, computerIdentifier, databases, callback, asyncState);
        }

        /// <summary>
        /// Null result array, since the operation returns nothing.
        /// </summary>
        private Object[] OnEndSetSqlServerDatabases(IAsyncResult result)
        {
            EndSetSqlServerDatabases(result);
            return null;
        }

        /// <summary>
        /// Reports only error, cancellation and user token, because no result exists.
        /// </summary>
        private void OnSetSqlServerDatabasesCompleted(Object state)
        {
            if (SetSqlServerDatabasesCompleted != null)
            {
                InvokeAsyncCompletedEventArgs e = (InvokeAsyncCompletedEventArgs)state;
                SetSqlServerDatabasesCompleted(this, new AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Null user state overload.
        /// </summary>
        public void SetSqlServerDatabasesAsync(String username, String password, String computerIdentifier, DbDatabases databases)
        {
            SetSqlServerDatabasesAsync(username, password, computerIdentifier, databases, null);
        }

        /// <summary>
        /// Returns immediately; completion arrives through SetSqlServerDatabasesCompleted on the
        /// captured context.
        /// </summary>
        public void SetSqlServerDatabasesAsync(String username, String password, String computerIdentifier, DbDatabases databases, Object userState)
        {
            // First call creates the three delegates; later calls reuse the cached instances.
            if (onBeginSetSqlServerDatabasesDelegate == null)
            {
                onBeginSetSqlServerDatabasesDelegate = new BeginOperationDelegate(OnBeginSetSqlServerDatabases);
            }
            if (onEndSetSqlServerDatabasesDelegate == null)
            {
                onEndSetSqlServerDatabasesDelegate = new EndOperationDelegate(OnEndSetSqlServerDatabases);
            }
            if (onSetSqlServerDatabasesCompletedDelegate == null)
            {
                onSetSqlServerDatabasesCompletedDelegate = new SendOrPostCallback(OnSetSqlServerDatabasesCompleted);
            }
            // Array order username, password, computer identifier, databases matches indexes 0 to
            // 3 in OnBeginSetSqlServerDatabases.
            InvokeAsync(onBeginSetSqlServerDatabasesDelegate, new Object[] { username, password, computerIdentifier, databases }, onEndSetSqlServerDatabasesDelegate, onSetSqlServerDatabasesCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking call that sends table information and returns nothing; failures surface as
        /// exceptions.
        /// </summary>
        public void SetSqlServerDatabaseTables(String username, String password, String computerIdentifier, DbTables databaseTables)
        {
            Channel.SetSqlServerDatabaseTables(username, password, computerIdentifier, databaseTables);
        }

        /// <summary>
        /// Starts the tables call asynchronously; pair it with EndSetSqlServerDatabaseTables.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public IAsyncResult BeginSetSqlServerDatabaseTables(String username, String password, String computerIdentifier, DbTables databaseTables, AsyncCallback callback, Object asyncState)
        {
            return Channel.BeginSetSqlServerDatabaseTables(username, password, computerIdentifier, databaseTables, callback, asyncState);
        }

        /// <summary>
        /// Completes the tables call, rethrowing any error from the service or channel.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void EndSetSqlServerDatabaseTables(IAsyncResult result)
        {
            Channel.EndSetSqlServerDatabaseTables(result);
        }

        /// <summary>
        /// Index 3 is cast to DbTables, so the matching Async method must place the tables object
        /// last.
        /// </summary>
        private IAsyncResult OnBeginSetSqlServerDatabaseTables(Object[] inValues, AsyncCallback callback, Object asyncState)
        {
            String username = (String)inValues[0];
            String password = (String)inValues[1];
            String computerIdentifier = (String)inValues[2];
            DbTables databaseTables = (DbTables)inValues[3];
            return BeginSetSqlServerDatabaseTables(username, password, computerIdentifier, databaseTables, callback, asyncState);
        }

        /// <summary>
        /// Returns null because there is no output to forward.
        /// </summary>
        private Object[] OnEndSetSqlServerDatabaseTables(IAsyncResult result)
        {
            EndSetSqlServerDatabaseTables(result);
            return null;
        }

        /// <summary>
        /// Raises the event with plain AsyncCompletedEventArgs, as there is no result array.
        /// </summary>
        private void OnSetSqlServerDatabaseTablesCompleted(Object state)
        {
            if (SetSqlServerDatabaseTablesCompleted != null)
            {
                InvokeAsyncCompletedEventArgs e = (InvokeAsyncCompletedEventArgs)state;
                SetSqlServerDatabaseTablesCompleted(this, new AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Passes null as the user state token.
        /// </summary>
        public void SetSqlServerDatabaseTablesAsync(String username, String password, String computerIdentifier, DbTables databaseTables)
        {
            SetSqlServerDatabaseTablesAsync(username, password, computerIdentifier, databaseTables, null);
        }

        /// <summary>
        /// Event-based form reporting through SetSqlServerDatabaseTablesCompleted.
        /// </summary>
        public void SetSqlServerDatabaseTablesAsync(String username, String password, String computerIdentifier, DbTables databaseTables, Object userState)
        {
            // Delegates are allocated on first use and cached for later calls.
            if (onBeginSetSqlServerDatabaseTablesDelegate == null)
            {
                onBeginSetSqlServerDatabaseTablesDelegate = new BeginOperationDelegate(OnBeginSetSqlServerDatabaseTables);
            }
            if (onEndSetSqlServerDatabaseTablesDelegate == null)
            {
                onEndSetSqlServerDatabaseTablesDelegate = new EndOperationDelegate(OnEndSetSqlServerDatabaseTables);
            }
            if (onSetSqlServerDatabaseTablesCompletedDelegate == null)
            {
                onSetSqlServerDatabaseTablesCompletedDelegate = new SendOrPostCallback(OnSetSqlServerDatabaseTablesCompleted);
            }
            // Packs the four inputs in the order OnBeginSetSqlServerDatabaseTables reads them.
            InvokeAsync(onBeginSetSqlServerDatabaseTablesDelegate, new Object[] { username, password, computerIdentifier, databaseTables }, onEndSetSqlServerDatabaseTablesDelegate, onSetSqlServerDatabaseTablesCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking call that sends log data for one computer identifier and returns nothing.
        /// </summary>
        public void SetSqlServerLog(String username, String password, String computerIdentifier, SqlServerLogsData logsData)
        {
            Channel.SetSqlServerLog(username, password, computerIdentifier, logsData);
        }

        /// <summary>
        /// Starts the log call; the IAsyncResult must later go to EndSetSqlServerLog.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public IAsyncResult BeginSetSqlServerLog(String username, String password, String computerIdentifier, SqlServerLogsData logsData, AsyncCallback callback, Object asyncState)
        {
            return Channel.BeginSetSqlServerLog(username, password, computerIdentifier, logsData, callback, asyncState);
        }

        /// <summary>
        /// Completes the log call; its only observable effect is rethrowing a failure.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void EndSetSqlServerLog(IAsyncResult result)
        {
            Channel.EndSetSqlServerLog(result);
        }

        /// <summary>
        /// Slot 3 is cast to SqlServerLogsData; the first three slots are the shared strings.
        /// </summary>
        private IAsyncResult OnBeginSetSqlServerLog(Object[] inValues, AsyncCallback callback, Object asyncState)
        {
            String username = (String)inValues[0];
            String password = (String)inValues[1];
            String computerIdentifier = (String)inValues[2];
            SqlServerLogsData logsData = (SqlServerLogsData)inValues[3];
            return BeginSetSqlServerLog(username, password, computerIdentifier, logsData, callback, asyncState);
        }

        /// <summary>
        /// Null result array, because the operation has no output.
        /// </summary>
        private Object[] OnEndSetSqlServerLog(IAsyncResult result)
        {
            EndSetSqlServerLog(result);
            return null;
        }

        /// <summary>
        /// Without a subscriber, any error from the log call is silently lost.
        /// </summary>
        private void OnSetSqlServerLogCompleted(Object state)
        {
            if (SetSqlServerLogCompleted != null)
            {
                InvokeAsyncCompletedEventArgs e = (InvokeAsyncCompletedEventArgs)state;
                SetSqlServerLogCompleted(this, new AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Null user state overload.
        /// </summary>
        public void SetSqlServerLogAsync(String username, String password, String computerIdentifier, SqlServerLogsData logsData)
        {
            SetSqlServerLogAsync(username, password, computerIdentifier, logsData, null);
        }

        /// <summary>
        /// Returns immediately; completion comes through SetSqlServerLogCompleted.
        /// </summary>
        public void SetSqlServerLogAsync(String username, String password, String computerIdentifier, SqlServerLogsData logsData, Object userState)
        {
            // Cached delegates are created only when their field is still null.
            if (onBeginSetSqlServerLogDelegate == null)
            {
                onBeginSetSqlServerLogDelegate = new BeginOperationDelegate(OnBeginSetSqlServerLog);
            }
            if (onEndSetSqlServerLogDelegate == null)
            {
                onEndSetSqlServerLogDelegate = new EndOperationDelegate(OnEndSetSqlServerLog);
            }
            if (onSetSqlServerLogCompletedDelegate == null)
            {
                onSetSqlServerLogCompletedDelegate = new SendOrPostCallback(OnSetSqlServerLogCompleted);
            }
            // Array order must keep matching the indexes read by OnBeginSetSqlServerLog.
            InvokeAsync(onBeginSetSqlServerLogDelegate, new Object[] { username, password, computerIdentifier, logsData }, onEndSetSqlServerLogDelegate, onSetSqlServerLogCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking call that sends a query result and returns nothing.
        /// </summary>
        public void SetSqlServerQueryResult(String username, String password, String computerIdentifier, SqlQueryResult queryResult)
        {
            Channel.SetSqlServerQueryResult(username, password, computerIdentifier, queryResult);
        }

        /// <summary>
        /// Starts sending the query result; complete it with EndSetSqlServerQueryResult.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public IAsyncResult BeginSetSqlServerQueryResult(String username, String password, String computerIdentifier, SqlQueryResult queryResult, AsyncCallback callback, Object asyncState)
        {
            return Channel.BeginSetSqlServerQueryResult(username, password, computerIdentifier, queryResult, callback, asyncState);
        }

        /// <summary>
        /// Finishes the query result call and rethrows any failure.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void EndSetSqlServerQueryResult(IAsyncResult result)
        {
            Channel.EndSetSqlServerQueryResult(result);
        }

        /// <summary>
        /// Slot 3 is cast to SqlQueryResult; a different type there throws InvalidCastException.
        /// </summary>
        private IAsyncResult OnBeginSetSqlServerQueryResult(Object[] inValues, AsyncCallback callback, Object asyncState)
        {
            String username = (String)inValues[0];
            String password = (String)inValues[1];
            String computerIdentifier = (String)inValues[2];
            SqlQueryResult queryResult = (SqlQueryResult)inValues[3];
            return BeginSetSqlServerQueryResult(username, password, computerIdentifier, queryResult, callback, asyncState);
        }

        /// <summary>
        /// Null is returned because no value comes back.
        /// </summary>
        private Object[] OnEndSetSqlServerQueryResult(IAsyncResult result)
        {
            EndSetSqlServerQueryResult(result);
            return null;
        }

        /// <summary>
        /// Reports error, cancellation and user token only.
        /// </summary>
        private void OnSetSqlServerQueryResultCompleted(Object state)
        {
            if (SetSqlServerQueryResultCompleted != null)
            {
                InvokeAsyncCompletedEventArgs e = (InvokeAsyncCompletedEventArgs)state;
                SetSqlServerQueryResultCompleted(this, new AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Passes a null user state token.
        /// </summary>
        public void SetSqlServerQueryResultAsync(String username, String password, String computerIdentifier, SqlQueryResult queryResult)
        {
            SetSqlServerQueryResultAsync(username, password, computerIdentifier, queryResult, null);
        }

        /// <summary>
        /// Event-based form reporting through SetSqlServerQueryResultCompleted.
        /// </summary>
        public void SetSqlServerQueryResultAsync(String username, String password, String computerIdentifier, SqlQueryResult queryResult, Object userState)
        {
            // Builds each delegate once and stores it for reuse.
            if (onBeginSetSqlServerQueryResultDelegate == null)
            {
                onBeginSetSqlServerQueryResultDelegate = new BeginOperationDelegate(OnBeginSetSqlServerQueryResult);
            }
            if (onEndSetSqlServerQueryResultDelegate == null)
            {
                onEndSetSqlServerQueryResultDelegate = new EndOperationDelegate(OnEndSetSqlServerQueryResult);
            }
            if (onSetSqlServerQueryResultCompletedDelegate == null)
            {
                onSetSqlServerQueryResultCompletedDelegate = new SendOrPostCallback(OnSetSqlServerQueryResultCompleted);
            }
            // Username, password, computer identifier and query result fill indexes 0 to 3, as
            // OnBeginSetSqlServerQueryResult expects.
            InvokeAsync(onBeginSetSqlServerQueryResultDelegate, new Object[] { username, password, computerIdentifier, queryResult }, onEndSetSqlServerQueryResultDelegate, onSetSqlServerQueryResultCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking call that sends agent information and returns nothing.
        /// </summary>
        public void SetSqlServerAgentInfo(String username, String password, String computerIdentifier, SqlServerAgent agentInfo)
        {
            Channel.SetSqlServerAgentInfo(username, password, computerIdentifier, agentInfo);
        }

        /// <summary>
        /// Starts the agent info call; pair it with EndSetSqlServerAgentInfo.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public IAsyncResult BeginSetSqlServerAgentInfo(String username, String password, String computerIdentifier, SqlServerAgent agentInfo, AsyncCallback callback, Object asyncState)
        {
            return Channel.BeginSetSqlServerAgentInfo(username, password, computerIdentifier, agentInfo, callback, asyncState);
        }

        /// <summary>
        /// Completes the agent info call and rethrows any error.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void EndSetSqlServerAgentInfo(IAsyncResult result)
        {
            Channel.EndSetSqlServerAgentInfo(result);
        }

        /// <summary>
        /// Slot 3 is cast to SqlServerAgent, matching the last element packed by
        /// SetSqlServerAgentInfoAsync.
        /// </summary>
        private IAsyncResult OnBeginSetSqlServerAgentInfo(Object[] inValues, AsyncCallback callback, Object asyncState)
        {
            String username = (String)inValues[0];
            String password = (String)inValues[1];
            String computerIdentifier = (String)inValues[2];
            SqlServerAgent agentInfo = (SqlServerAgent)inValues[3];
            return BeginSetSqlServerAgentInfo(username, password, computerIdentifier, agentInfo, callback, asyncState);
        }

        /// <summary>
        /// Null result array for an operation with no output.
        /// </summary>
        private Object[] OnEndSetSqlServerAgentInfo(IAsyncResult result)
        {
            EndSetSqlServerAgentInfo(result);
            return null;
        }

        /// <summary>
        /// The handler receives AsyncCompletedEventArgs, since there is no result.
        /// </summary>
        private void OnSetSqlServerAgentInfoCompleted(Object state)
        {
            if (SetSqlServerAgentInfoCompleted != null)
            {
                InvokeAsyncCompletedEventArgs e = (InvokeAsyncCompletedEventArgs)state;
                SetSqlServerAgentInfoCompleted(this, new AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Null user state overload.
        /// </summary>
        public void SetSqlServerAgentInfoAsync(String username, String password, String computerIdentifier, SqlServerAgent agentInfo)
        {
            SetSqlServerAgentInfoAsync(username, password, computerIdentifier, agentInfo, null);
        }

        /// <summary>
        /// Returns at once; completion arrives via SetSqlServerAgentInfoCompleted.
        /// </summary>
        public void SetSqlServerAgentInfoAsync(String username, String password, String computerIdentifier, SqlServerAgent agentInfo, Object userState)
        {
            // Delegates are created lazily and cached in fields.
            if (onBeginSetSqlServerAgentInfoDelegate == null)
            {
                onBeginSetSqlServerAgentInfoDelegate = new BeginOperationDelegate(OnBeginSetSqlServerAgentInfo);
            }
            if (onEndSetSqlServerAgentInfoDelegate == null)
            {
                onEndSetSqlServerAgentInfoDelegate = new EndOperationDelegate(OnEndSetSqlServerAgentInfo);
            }
            if (onSetSqlServerAgentInfoCompletedDelegate == null)
            {
                onSetSqlServerAgentInfoCompletedDelegate = new SendOrPostCallback(OnSetSqlServerAgentInfoCompleted);
            }
            // Element order matches the indexes read by OnBeginSetSqlServerAgentInfo.
            InvokeAsync(onBeginSetSqlServerAgentInfoDelegate, new Object[] { username, password, computerIdentifier, agentInfo }, onEndSetSqlServerAgentInfoDelegate, onSetSqlServerAgentInfoCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking call that sends agent job information and returns nothing.
        /// </summary>
        public void SetSqlServerAgentJobInfo(String username, String password, String computerIdentifier, SqlServerAgentJobInfo jobInfo)
        {
            Channel.SetSqlServerAgentJobInfo(username, password, computerIdentifier, jobInfo);
        }

        /// <summary>
        /// Starts the job info call; the IAsyncResult must go to EndSetSqlServerAgentJobInfo.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public IAsyncResult BeginSetSqlServerAgentJobInfo(String username, String password, String computerIdentifier, SqlServerAgentJobInfo jobInfo, AsyncCallback callback, Object asyncState)
        {
            return Channel.BeginSetSqlServerAgentJobInfo(username, password, computerIdentifier, jobInfo, callback, asyncState);
        }

        /// <summary>
        /// Completes the job info call and rethrows any failure.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void EndSetSqlServerAgentJobInfo(IAsyncResult result)
        {
            Channel.EndSetSqlServerAgentJobInfo(result);
        }

        /// <summary>
        /// Slot 3 is cast to SqlServerAgentJobInfo; the first three slots hold the shared strings.
        /// </summary>
        private IAsyncResult OnBeginSetSqlServerAgentJobInfo(Object[] inValues, AsyncCallback callback, Object asyncState)
        {
            String username = (String)inValues[0];
            String password = (String)inValues[1];
            String computerIdentifier = (String)inValues[2];
            SqlServerAgentJobInfo jobInfo = (SqlServerAgentJobInfo)inValues[3];
            return BeginSetSqlServerAgentJobInfo(username, password, computerIdentifier, jobInfo, callback, asyncState);
        }

        /// <summary>
        /// Returns null because the operation yields no value.
        /// </summary>
        private Object[] OnEndSetSqlServerAgentJobInfo(IAsyncResult result)
        {
            EndSetSqlServerAgentJobInfo(result);
            return null;
        }

        /// <summary>
        /// Raises the completed event with only error, cancellation and user token.
        /// </summary>
        private void OnSetSqlServerAgentJobInfoCompleted(Object state)
        {
            if (SetSqlServerAgentJobInfoCompleted != null)
            {
                InvokeAsyncCompletedEventArgs e = (InvokeAsyncCompletedEventArgs)state;
                SetSqlServerAgentJobInfoCompleted(this, new AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Passes a null user state token.
        /// </summary>
        public void SetSqlServerAgentJobInfoAsync(String username, String password, String computerIdentifier, SqlServerAgentJobInfo jobInfo)
        {
            SetSqlServerAgentJobInfoAsync(username, password, computerIdentifier, jobInfo, null);
        }

        /// <summary>
        /// Event-based form reporting through SetSqlServerAgentJobInfoCompleted.
        /// </summary>
        public void SetSqlServerAgentJobInfoAsync(String username, String password, String computerIdentifier, SqlServerAgentJobInfo jobInfo, Object userState)
        {
            // Each delegate is allocated on the first call and reused afterwards.
            if (onBeginSetSqlServerAgentJobInfoDelegate == null)
            {
                onBeginSetSqlServerAgentJobInfoDelegate = new BeginOperationDelegate(OnBeginSetSqlServerAgentJobInfo);
            }
            if (onEndSetSqlServerAgentJobInfoDelegate == null)
            {
                onEndSetSqlServerAgentJobInfoDelegate = new EndOperationDelegate(OnEndSetSqlServerAgentJobInfo);
            }
            if (onSetSqlServerAgentJobInfoCompletedDelegate == null)
            {
                onSetSqlServerAgentJobInfoCompletedDelegate = new SendOrPostCallback(OnSetSqlServerAgentJobInfoCompleted);
            }
            // The four values go in the order OnBeginSetSqlServerAgentJobInfo unpacks them.
            InvokeAsync(onBeginSetSqlServerAgentJobInfoDelegate, new Object[] { username, password, computerIdentifier, jobInfo }, onEndSetSqlServerAgentJobInfoDelegate, onSetSqlServerAgentJobInfoCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking call that sends agent log data for one computer identifier and returns nothing.
        /// </summary>
        public void SetSqlServerAgentLog(String username, String password, String computerIdentifier, SqlServerAgentLogsData agentLogsData)
        {
            Channel.SetSqlServerAgentLog(username, password, computerIdentifier, agentLogsData);
        }

        /// <summary>
        /// Starts the agent log call without blocking and returns the IAsyncResult that identifies
        /// it.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public IAsyncResult BeginSetSqlServerAgentLog(String username, String password, String computerIdentifier, SqlServerAgentLogsData agentLogsData, AsyncCallback callback, Object asyncState)
        {
            // The callback and state go to the channel unchanged, so the callback runs on whatever
            // thread the channel completes on, not on a captured synchronization context.
            return Channel.BeginSetSqlServerAgentLog(username, password, computerIdentifier, agentLogsData, callback, asyncState);
        }
    }
#pragma warning restore 1591
}

/*
 * Sends Exchange send-connector and performance-counter-category updates to a WCF service through
 * the ClientBase channel, offering each operation in three forms. The plain method blocks on
 * Channel, and the Begin/End pair exposes the channel's asynchronous pattern. The ...Async method
 * with a Completed event goes through ClientBase.InvokeAsync. InvokeAsync calls the OnBegin
 * handler with a packed argument array, then the OnEnd handler when the reply arrives, and then
 * the completion handler, which raises the public event.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.ServiceModel;
using RalleZa.Types;
using RalleZa.Types.Integrations.Virtualization;
using RalleZa.Types.PerformanceCounters;
using RalleZa.Types.SystemRegistry;
using RalleZa.Types.SystemRegistry.Actions;
using RalleZa.Types.SystemRegistry.ImportExport;
using RalleZa.Types.SystemRegistry.Search;

namespace RalleZa.Service.ServerService
{
	public partial class ServerClient : ClientBase<IServer>, IServer
	{
		/// <summary>
		/// Each of the three delegates is created on first use and cached in a field, so later
		/// calls reuse the same instances. The argument array is built in the order username,
		/// password, computer identifier, connectors, and the begin handler must read it back by
		/// index in that order.
		/// </summary>
		public void SetExchangeSendConnectorsAsync(string username, string password, string computerIdentifier, ExchangeSendConnectors connectors, object userState)
		{
			if (onBeginSetExchangeSendConnectorsDelegate == null)
			{
				onBeginSetExchangeSendConnectorsDelegate = OnBeginSetExchangeSendConnectors;
			}
			if (onEndSetExchangeSendConnectorsDelegate == null)
			{
				onEndSetExchangeSendConnectorsDelegate = OnEndSetExchangeSendConnectors;
			}
			if (onSetExchangeSendConnectorsCompletedDelegate == null)
			{
				onSetExchangeSendConnectorsCompletedDelegate = OnSetExchangeSendConnectorsCompleted;
			}
			InvokeAsync(onBeginSetExchangeSendConnectorsDelegate, new object[4] { username, password, computerIdentifier, connectors }, onEndSetExchangeSendConnectorsDelegate, onSetExchangeSendConnectorsCompletedDelegate, userState);
		}

		public void SetExchangeSendConnector(string username, string password, string computerIdentifier, ExchangeSendConnector connector)
		{
			// Blocks until the service replies, and a fault or communication failure is thrown
			// here as an exception rather than reported through an event.
			Channel.SetExchangeSendConnector(username, password, computerIdentifier, connector);
		}

		/// <summary>
		/// Returns without blocking. Once the callback runs, the same IAsyncResult must be passed
		/// to EndSetExchangeSendConnector to finish the call and rethrow any service error.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public IAsyncResult BeginSetExchangeSendConnector(string username, string password, string computerIdentifier, ExchangeSendConnector connector, AsyncCallback callback, object asyncState)
		{
			return Channel.BeginSetExchangeSendConnector(username, password, computerIdentifier, connector, callback, asyncState);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void EndSetExchangeSendConnector(IAsyncResult result)
		{
			Channel.EndSetExchangeSendConnector(result);
		}

		/// <summary>
		/// Unpacks the array built by SetExchangeSendConnectorAsync by position. If that array's
		/// order or element types change, these casts throw InvalidCastException before any request
		/// is sent.
		/// </summary>
		private IAsyncResult OnBeginSetExchangeSendConnector(object[] inValues, AsyncCallback callback, object asyncState)
		{
			var username = (string)inValues[0];
			var password = (string)inValues[1];
			var computerIdentifier = (string)inValues[2];
			var connector = (ExchangeSendConnector)inValues[3];
			return BeginSetExchangeSendConnector(username, password, computerIdentifier, connector, callback, asyncState);
		}

		/// <summary>
		/// The operation returns nothing, so the result array handed back to InvokeAsync is null.
		/// Calling End is still required to complete the call, and any exception it throws is
		/// reported by InvokeAsync as the completion Error.
		/// </summary>
		private object[] OnEndSetExchangeSendConnector(IAsyncResult result)
		{
			EndSetExchangeSendConnector(result);
			return null;
		}

		/// <summary>
		/// With no subscriber the outcome, including any Error, is dropped. Only Error, Cancelled
		/// and UserState are passed on because there are no results to report.
		/// </summary>
		private void OnSetExchangeSendConnectorCompleted(object state)
		{
			if (SetExchangeSendConnectorCompleted != null)
			{
				var invokeAsyncCompletedEventArgs = (InvokeAsyncCompletedEventArgs)state;
				SetExchangeSendConnectorCompleted(this, new AsyncCompletedEventArgs(invokeAsyncCompletedEventArgs.Error, invokeAsyncCompletedEventArgs.Cancelled, invokeAsyncCompletedEventArgs.UserState));
			}
		}

		public void SetExchangeSendConnectorAsync(string username, string password, string computerIdentifier, ExchangeSendConnector connector)
		{
			// A null userState means that concurrent calls cannot be told apart in the Completed
			// event.
			SetExchangeSendConnectorAsync(username, password, computerIdentifier, connector, null);
		}

		/// <summary>
		/// userState comes back unchanged in the Completed event's arguments, which lets a caller
		/// match each event to its request. Delegate caching works as in
		/// SetExchangeSendConnectorsAsync.
		/// </summary>
		public void SetExchangeSendConnectorAsync(string username, string password, string computerIdentifier, ExchangeSendConnector connector, object userState)
		{
			if (onBeginSetExchangeSendConnectorDelegate == null)
			{
				onBeginSetExchangeSendConnectorDelegate = OnBeginSetExchangeSendConnector;
			}
			if (onEndSetExchangeSendConnectorDelegate == null)
			{
				onEndSetExchangeSendConnectorDelegate = OnEndSetExchangeSendConnector;
			}
			if (onSetExchangeSendConnectorCompletedDelegate == null)
			{
				onSetExchangeSendConnectorCompletedDelegate = OnSetExchangeSendConnectorCompleted;
			}
			InvokeAsync(onBeginSetExchangeSendConnectorDelegate, new object[4] { username, password, computerIdentifier, connector }, onEndSetExchangeSendConnectorDelegate, onSetExchangeSendConnectorCompletedDelegate, userState);
		}

		public void SetAllPerformanceCounterCategories(string username, string password, string computerIdentifier, PerformanceCounterCategories categories)
		{
			Channel.SetAllPerformanceCounterCategories(username, password, computerIdentifier, categories);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public IAsyncResult BeginSetAllPerformanceCounterCategories(string username, string password, string computerIdentifier, PerformanceCounterCategories categories, AsyncCallback callback, object asyncState)
		{
			return Channel.BeginSetAllPerformanceCounterCategories(username, password, computerIdentifier, categories, callback, asyncState);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void EndSetAllPerformanceCounterCategories(IAsyncResult result)
		{
			Channel.EndSetAllPerformanceCounterCategories(result);
		}

		/// <summary>
		/// Follows the same positional contract as OnBeginSetExchangeSendConnector: index 3 must
		/// hold the PerformanceCounterCategories packed by SetAllPerformanceCounterCategoriesAsync.
		/// </summary>
		private IAsyncResult OnBeginSetAllPerformanceCounterCategories(object[] inValues, AsyncCallback callback, object asyncState)
		{
			var username = (string)inValues[0];
			var password = (string)inValues[1];
			var computerIdentifier = (string)inValues[2];
			var categories = (PerformanceCounterCategories)inValues[3];
			return BeginSetAllPerformanceCounterCategories(username, password, computerIdentifier, categories, callback, asyncState);
		}

		private object[] OnEndSetAllPerformanceCounterCategories(IAsyncResult result)
		{
			EndSetAllPerformanceCounterCategories(result);
			return null;
		}

		private void OnSetAllPerformanceCounterCategoriesCompleted(object state)
		{
			if (SetAllPerformanceCounterCategoriesCompleted != null)
			{
				var invokeAsyncCompletedEventArgs = (InvokeAsyncCompletedEventArgs)state;
				SetAllPerformanceCounterCategoriesCompleted(this, new AsyncCompletedEventArgs(invokeAsyncCompletedEventArgs.Error, invokeAsyncCompletedEventArgs.Cancelled, invokeAsyncCompletedEventArgs.UserState));
			}
		}

		public void SetAllPerformanceCounterCategoriesAsync(string username, string password, string computerIdentifier, PerformanceCounterCategories categories)
		{
			SetAllPerformanceCounterCategoriesAsync(username, password, computerIdentifier, categories, null);
		}

		public void SetAllPerformanceCounterCategoriesAsync(string username, string password, string computerIdentifier, PerformanceCounterCategories categories, object userState)
		{
			if (onBeginSetAllPerformanceCounterCategoriesDelegate == null)
			{
				onBeginSetAllPerformanceCounterCategoriesDelegate = OnBeginSetAllPerformanceCounterCategories;
			}
			if (onEndSetAllPerformanceCounterCategoriesDelegate == null)
			{
				onEndSetAllPerformanceCounterCategoriesDelegate = OnEndSetAllPerformanceCounterCategories;
			}
			if (onSetAllPerformanceCounterCategoriesCompletedDelegate == null)
			{
				onSetAllPerformanceCounterCategoriesCompletedDelegate = OnSetAllPerformanceCounterCategoriesCompleted;
			}
			// InvokeAsync returns at once and the completion handler runs later, so a caller must
			// subscribe to SetAllPerformanceCounterCategoriesCompleted before this call to observe
			// the result or an error.
			InvokeAsync(onBeginSetAllPerformanceCounterCategoriesDelegate, new object[4] { username, password, computerIdentifier, categories }, onEndSetAllPerformanceCounterCategoriesDelegate, onSetAllPerformanceCounterCategoriesCompletedDelegate, userState);
		}
	}
}

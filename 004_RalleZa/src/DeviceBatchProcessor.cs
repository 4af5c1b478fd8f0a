/*
 * Groups report settings by message router and sends each item through its router using one shared
 * device handle. The work runs on a dedicated STA thread while the caller waits for it.
 * SubmitItems builds the groups and starts the thread. ProcessGroups creates and reserves the
 * handle, walks every group and disposes the handle, and ProcessItem routes one item. The nested
 * context classes carry the groups, the shared handle and the current router into the thread and
 * the per-item callback.
 */
using global::System;
using global::System.Collections.Generic;
using global::System.Threading;

public sealed class DeviceBatchProcessor : global::IObSink
{
    private readonly global::IGroupingService groupingService;
    private readonly global::IHandleProvider handleProvider;

    public DeviceBatchProcessor(global::IGroupingService groupingService, global::IHandleProvider handleProvider)
    {
        this.groupingService = groupingService;
        this.handleProvider = handleProvider;
    }

    /// <summary>
    /// The call is synchronous despite the thread: Join returns only after every group is
    /// processed. Null items throw. An empty grouping is traced and no thread is started.
    /// Exceptions inside ProcessGroups are caught there and do not reach the caller.
    /// </summary>
    public void SubmitItems(global::System.Collections.Generic.IList<global::ReportSettings> items)
    {
        DeviceBatchProcessor.ThreadContext threadContext = new DeviceBatchProcessor.ThreadContext();
        threadContext.owner = this;
        if (items == null)
        {
            throw new global::System.ArgumentNullException(global::StringResolver.GetString(-3838624));
        }
        threadContext.groups = this.groupingService.GroupByRouter(items);
        if (threadContext.groups.Count == 0)
        {
            global::RalleZa.Types.TraceLog.Trace(global::StringResolver.GetString(-3838627), global::StringResolver.GetString(-3838541), false);
            return;
        }
        global::System.Threading.Thread worker = new global::System.Threading.Thread(new global::System.Threading.ThreadStart(threadContext.Run));
        // The apartment has to be set before Start. The handle is created, used and disposed only
        // on this STA thread.
        worker.SetApartmentState(global::System.Threading.ApartmentState.STA);
        worker.Start();
        worker.Join();
    }

    /// <summary>
    /// If creating or reserving the handle fails, or an exception escapes the loop, the error is
    /// traced and the remaining groups are skipped. Failures of single items are caught in
    /// ProcessItem and do not stop the loop.
    /// </summary>
    private void ProcessGroups(global::System.Collections.Generic.IDictionary<global::IMessageRouter, global::System.Collections.Generic.List<global::ReportSettings>> groups)
    {
        DeviceBatchProcessor.ClientContext clientContext = new DeviceBatchProcessor.ClientContext();
        clientContext.client = null;
        try
        {
            clientContext.client = this.handleProvider.CreateHandle();
            clientContext.client.Reserve(1u);
            global::RalleZa.Types.TraceLog.Trace(global::StringResolver.GetString(-3838627), global::StringResolver.GetString(-3838486), false);
            foreach (global::System.Collections.Generic.KeyValuePair<global::IMessageRouter, global::System.Collections.Generic.List<global::ReportSettings>> group in groups)
            {
                DeviceBatchProcessor.ItemContext itemContext = new DeviceBatchProcessor.ItemContext();
                itemContext.context = clientContext;
                itemContext.groupKey = group.Key;
                group.Value.ForEach(new global::System.Action<global::ReportSettings>(itemContext.Process));
            }
            return;
        }
        catch (global::System.Exception ex)
        {
            global::RalleZa.Types.TraceLog.Trace(global::StringResolver.GetString(-3838627), global::StringResolver.GetString(-3838515) + ex.Message, false);
            return;
        }
        finally
        {
            // Runs on success and failure alike. The null-conditional covers the case where
            // CreateHandle threw before the field was assigned.
            clientContext.client?.Dispose();
            clientContext.client = null;
        }
    }

    /// <summary>
    /// Traces the item's label and the exception message, so one bad item does not stop the rest of
    /// its group.
    /// </summary>
    private static void ProcessItem(global::IMessageRouter router, global::ReportSettings item, global::IDeviceHandle client)
    {
        try
        {
            router.RouteMessage(item, client);
        }
        catch (global::System.Exception ex)
        {
            global::RalleZa.Types.TraceLog.Trace(global::StringResolver.GetString(-3838627), global::StringResolver.GetString(-3838954) + item.GetLabel() + global::StringResolver.GetString(-3840088) + ex.Message, false);
        }
    }

    /// <summary>
    /// Carries the owner and the groups into the parameterless ThreadStart delegate.
    /// </summary>
    private sealed class ThreadContext
    {
        public DeviceBatchProcessor owner;
        public global::System.Collections.Generic.IDictionary<global::IMessageRouter, global::System.Collections.Generic.List<global::ReportSettings>> groups;
        public ThreadContext()
        { 
        }

        internal void Run()
        {
            this.owner.ProcessGroups(this.groups);
        }
    }

    private sealed class ClientContext
    {
        public global::IDeviceHandle client;
        public ClientContext()
        { 
        }
    }

    /// <summary>
    /// Binds the current group's router and the shared client context, so List.ForEach can call
    /// Process with only the item. The client is read from the context when each item runs.
    /// </summary>
    private sealed class ItemContext
    {
        public global::IMessageRouter groupKey;
        public DeviceBatchProcessor.ClientContext context;
        public ItemContext()
        { 
        }

        internal void Process(global::ReportSettings item)
        {
            DeviceBatchProcessor.ProcessItem(this.groupKey, item, this.context.client);
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

/// <summary>A task that gathers the faults and cancellations of a set of previous tasks.</summary>
internal sealed class AggregatingTask : Task
{
    /// <summary>
    /// Completes when every one of the tasks has; faults with their faults and cancellations.
    /// With no tasks it completes at once.
    /// </summary>
    public AggregatingTask(IEnumerable<Task> tasks)
        : base(ProcessPreviousTasks, new AggregateState())
    {
        Task[] taskArray = tasks.ToArray();
        if (CollectionChecks.ArrayHasItems(taskArray))
        {
            Task.Factory.ContinueWhenAll(taskArray, ProcessTasks);
            return;
        }
        ProcessTasks(taskArray);
    }

    /// <summary>Processes the state collected from the previous tasks.</summary>
    private static void ProcessPreviousTasks(object completed)
    {
        // AsyncState is expected to be the AggregateState that ProcessTasks filled before running
        // this task; any other state object makes the cast throw.
        ThrowIfFailed((AggregateState)completed);
    }

    /// <summary>Throws the collected faults and cancellations, if there are any.</summary>
    private static void ThrowIfFailed(AggregateState data)
    {
        if (CollectionChecks.ListHasItems(data.Exceptions()) || CollectionChecks.ListHasItems(data.CanceledTasks()))
        {
            // Faults come first, then one TaskCanceledException per canceled task; Union drops
            // exception instances that appear twice.
            throw new AggregateException(Enumerable.Union(data.Exceptions(), Enumerable.Select(data.CanceledTasks(), task => new TaskCanceledException(task))));
        }
    }

    /// <summary>Processes the faulted/canceled tasks.</summary>
    /// <param name="tasks">The tasks to be processed.</param>
    private void ProcessTasks(Task[] tasks)
    {
        var exceptions = new List<Exception>();
        var canceled = new List<Task>();

        for (var i = 0; i < tasks.Length; i++)
        {
            var task = tasks[i];
            if (task.IsFaulted)
            {
                // Takes the inner exceptions of a faulted task, or a single placeholder when the
                // aggregate is missing, so no fault is dropped silently.
                exceptions.AddRange(task.Exception?.InnerExceptions ?? (IEnumerable<Exception>)new List<Exception> {task.Exception ?? new Exception("Task.Exception was null")});
            }
            else if (task.IsCanceled)
            {
                canceled.Add(task);
            }

            // Clears each slot in the caller's array after reading it, so the array no longer
            // holds on to the finished tasks.
            tasks[i] = null;
        }

        var completed = (AggregateState)AsyncState;
        completed.SetExceptions(exceptions);
        completed.SetCanceledTasks(canceled);
        // Runs on the calling thread only after both lists are set, so ThrowIfFailed sees the
        // complete collected state.
        RunSynchronously();
    }

    /// <summary>
    /// Used to temporarily store the data about previously completed tasks to be processed.
    /// </summary>
    private sealed class AggregateState
    {
        private List<Exception> _exceptions;

        private List<Task> _canceled;

        /// <summary>
        /// Gets the exceptions.
        /// </summary>
        /// <returns>The list of causal exceptions.</returns>
        public List<Exception> Exceptions()
        {
            return _exceptions;
        }

        /// <summary>
        /// Sets the exceptions.
        /// </summary>
        /// <param name="exceptions">The exceptions.</param>
        public void SetExceptions(List<Exception> exceptions)
        {
            _exceptions = exceptions;
        }

        /// <summary>
        /// Gets the canceled tasks.
        /// </summary>
        /// <returns>The list of canceled tasks.</returns>
        public List<Task> CanceledTasks()
        {
            return _canceled;
        }

        /// <summary>
        /// Sets the canceled tasks.
        /// </summary>
        /// <param name="canceled">The canceled tasks.</param>
        public void SetCanceledTasks(List<Task> canceled)
        {
            _canceled = canceled;
        }
    }
}

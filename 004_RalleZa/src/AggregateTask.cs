/*
 * Builds a task whose result is the list of results from a set of Task<T> inputs, and finishes
 * only after every input has finished. The constructor gives the base Task an unstarted body (Run)
 * and an AggregateState, then waits on the inputs through ContinueWhenAll. Complete sorts the
 * finished inputs into that state and runs the body synchronously. Aggregate then either returns
 * the collected results or throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

internal sealed class AggregateTask<T> : Task<List<T>>
{
    public AggregateTask(IEnumerable<Task<T>> tasks)
        : base(Run, new AggregateState())
    {
        // Materialises the input once, so the continuation and the fallback path both see the same
        // snapshot of tasks.
        Task<T>[] taskArray = tasks.ToArray();
        if (CollectionChecks.ArrayHasItems(taskArray))
        {
            Task.Factory.ContinueWhenAll(taskArray, new Action<Task<T>[]>(Complete));
            return;
        }
        // When CollectionChecks.ArrayHasItems rejects the array, Complete runs here, so the task
        // has already finished before the constructor returns.
        Complete(taskArray);
    }

    private static List<T> Run(object state)
    {
        return Aggregate((AggregateState)state);
    }

    private static List<T> Aggregate(AggregateState state)
    {
        if (CollectionChecks.ListHasItems(state.GetExceptions()) || CollectionChecks.ListHasItems(state.GetCanceledTasks()))
        {
            // Faults and cancellations take precedence over partial results: inner exceptions come
            // first, then one TaskCanceledException for each canceled input, and Union drops
            // repeated exception instances.
            throw new AggregateException(state.GetExceptions()
                .Union<Exception>(state.GetCanceledTasks().Select(task => new TaskCanceledException(task))));
        }
        return state.GetResults();
    }

    private void Complete(Task<T>[] tasks)
    {
        List<Exception> exceptions = new List<Exception>();
        List<Task> canceledTasks = new List<Task>();
        List<T> results = new List<T>();
        for (int i = 0; i < tasks.Length; i++)
        {
            Task<T> task = tasks[i];
            if (task.IsFaulted)
            {
                // A faulted task's AggregateException is unwrapped one level, so its inner
                // exceptions reach the final AggregateException instead of the wrapper.
                IEnumerable<Exception> innerExceptions = task.Exception?.InnerExceptions;
                if (innerExceptions == null)
                {
                    innerExceptions = new List<Exception> { task.Exception ?? new Exception(StringResolver.GetString(-3839592)) };
                }
                exceptions.AddRange(innerExceptions);
            }
            else if (task.IsCanceled)
            {
                canceledTasks.Add(task);
            }
            else
            {
                results.Add(task.Result);
            }
            tasks[i] = null;
        }
        // The state must be filled before RunSynchronously, because Run reads these lists as soon
        // as it executes.
        AggregateState state = (AggregateState)AsyncState;
        state.SetExceptions(exceptions);
        state.SetCanceledTasks(canceledTasks);
        state.SetResults(results);
        RunSynchronously();
    }

    private sealed class AggregateState
    {
        private List<Exception> _exceptions;
        private List<Task> _canceledTasks;
        private List<T> _results;

        public List<Exception> GetExceptions()
        {
            return _exceptions;
        }

        public void SetExceptions(List<Exception> exceptions)
        {
            _exceptions = exceptions;
        }

        public List<Task> GetCanceledTasks()
        {
            return _canceledTasks;
        }

        public void SetCanceledTasks(List<Task> canceledTasks)
        {
            _canceledTasks = canceledTasks;
        }

        public List<T> GetResults()
        {
            return _results;
        }

        public void SetResults(List<T> results)
        {
            _results = results;
        }
    }
}

/*
 * Combines tasks into one task whose result is a list, built by AggregateTask.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

internal static class TaskListExtensions
{
    internal static Task<List<T>> WhenAllResults<T>(this IEnumerable<Task<T>> tasks)
    {
        return new AggregateTask<T>(tasks);
    }
}

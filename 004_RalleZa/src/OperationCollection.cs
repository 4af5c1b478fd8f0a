/*
 * Keeps processors in insertion order, and AddRange appends a whole list. Clear runs Execute on
 * each processor in that order and removes none of them. Initialize is what empties the list.
 */
using System.Collections.Generic;

internal sealed class OperationCollection : IProcessorCollection
{
    private readonly List<IProcessor> m_processors;

    public OperationCollection()
    {
        m_processors = new List<IProcessor>();
    }

    public void Add(IProcessor processor)
    {
        m_processors.Add(processor);
    }

    public void AddRange(IList<IProcessor> processors)
    {
        m_processors.AddRange(processors);
    }

    public void Clear()
    {
        m_processors.ForEach(processor => processor.Execute());
    }

    public void Initialize()
    {
        m_processors.Clear();
    }
}

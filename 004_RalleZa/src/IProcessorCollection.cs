/*
 * Holds IProcessor instances: initialize, add one or many, and clear.
 */
using System.Collections.Generic;

internal interface IProcessorCollection
{
    void Initialize();

    void Add(IProcessor processor);

    void AddRange(IList<IProcessor> processors);

    void Clear();
}

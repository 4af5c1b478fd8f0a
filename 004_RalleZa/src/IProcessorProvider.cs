/*
 * Supplies an IProcessor list for PolicySettings, with the same signature as IProcessorFactory.
 */
using System.Collections.Generic;

internal interface IProcessorProvider
{
    List<IProcessor> GetProcessors(PolicySettings settings);
}

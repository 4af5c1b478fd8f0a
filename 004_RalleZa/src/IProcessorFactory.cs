/*
 * Builds the IProcessor list for the given PolicySettings.
 */
using System.Collections.Generic;

internal interface IProcessorFactory
{
    List<IProcessor> GetProcessors(PolicySettings settings);
}

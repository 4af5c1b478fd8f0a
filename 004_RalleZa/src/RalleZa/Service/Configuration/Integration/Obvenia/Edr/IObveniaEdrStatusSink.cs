/*
 * Extends the EDR agent status provider with an enabled setter.
 */
namespace RalleZa.Service.Configuration.Integration.Obvenia.Edr
{
    internal interface IObveniaEdrStatusSink : IObveniaEdrAgentStatusProvider
    {
        void SetEnabled(
            bool enabled);
    }
}

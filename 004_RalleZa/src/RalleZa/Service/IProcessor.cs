/*
 * Processes an EDR scan context.
 */
namespace RalleZa.Service
{
    internal interface IProcessor
    {
        void Process(
            ObveniaEdrScanContext context);
    }
}

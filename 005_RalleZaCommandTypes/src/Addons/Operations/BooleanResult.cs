/*
 * Carries a bool outcome alongside the inherited error flag and message.
 */
namespace RalleZa.CommandTypes.Operations
{
    public class BooleanResult : OperationResult
    {
        public bool Result;
        public BooleanResult()
            : base() { }
    }
}

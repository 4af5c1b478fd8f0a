/*
 * Carries an int outcome alongside the inherited error flag and message.
 */
namespace RalleZa.CommandTypes.Operations
{
    public class IntegerResult : OperationResult
    {

        public int Result;
        public IntegerResult()
            : base()
        {
        }
    }
}

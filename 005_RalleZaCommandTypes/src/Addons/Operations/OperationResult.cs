/*
 * Base result type: an error flag and message that the other result types inherit.
 */
namespace RalleZa.CommandTypes.Operations
{
    public class OperationResult
    {

        public bool IsError;
        public string ErrorMessage;

    }
}

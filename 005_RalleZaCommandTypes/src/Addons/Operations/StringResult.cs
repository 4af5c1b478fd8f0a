namespace RalleZa.CommandTypes.Operations
{
    public class StringResult : OperationResult
    {
        /// <summary>
        /// Meaningful only when the inherited IsError flag is false.
        /// </summary>
        public string Result;
        public StringResult()
            : base() { }
    }
}

using System.ServiceModel;
using RalleZa.CommandTypes.Operations;

namespace RalleZa.CommandTypes.CLI
{
    /// <summary>
    /// The agent's script-variable service for the getvar/setvar command line. A failure comes
    /// back in the result (IsError, ErrorMessage), not as a fault.
    /// </summary>
    [ServiceContract]
    public interface ICLIServer
    {
        /// <summary>
        /// A round trip that proves the agent answers.
        /// </summary>
        [OperationContract]
        void TestConnection();

        [OperationContract]
        StringResult GetVariable(string variable, string valueFormat);

        [OperationContract]
        BooleanResult SetVariable(string variable, string valueFormat, string value);
    }
}

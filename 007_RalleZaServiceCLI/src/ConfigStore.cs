/*
 * Wraps the CLI server's variable calls. Each method runs one call through InvokeOperation, which
 * connects, throws on a null or error result and closes the connection, and then returns the
 * result's value.
 */
using System;

namespace RalleZa.Service.CLI
{
    public sealed class ConfigStore : OperationBase
    {
        private readonly string _enginePipeName;
        public ConfigStore(string enginePipeName)
        {
            if (string.IsNullOrWhiteSpace(enginePipeName))
            {
                throw new Exception("Engine PipeName environment variable is null or white space.");
            }

            _enginePipeName = enginePipeName;
        }

        public string GetVariable(string variable, string initialValue = "")
        {
            // The second argument goes to the server as the value format.
            return InvokeOperation(cliClient => cliClient.GetVariable(variable, initialValue)).Result;
        }
        public bool SetVariable(string variable, string value)
        {
            return InvokeOperation(cliClient => cliClient.SetVariable(variable, string.Empty, value)).Result;
        }
    }
}

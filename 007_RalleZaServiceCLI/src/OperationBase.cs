using System;
using System.ServiceModel;
using RalleZa.CommandTypes;
using RalleZa.CommandTypes.CLI;
using RalleZa.CommandTypes.Operations;

namespace RalleZa.Service.CLI
{
    public abstract class OperationBase
    {
        /// <summary>
        /// Connects a client, makes the given call on it and checks the result.
        /// </summary>
        /// <typeparam name="T">An operation result type.</typeparam>
        /// <param name="func">A client call.</param>
        /// <returns>An operation result.</returns>
        protected static T InvokeOperation<T>(Func<ICLIServer, T> func) where T : OperationResult
        {
            // Each operation opens a fresh connection through Connect and closes it after the call;
            // a failed call aborts it and its own exception goes on.
            CliServerClient client = CliServerClient.Connect();
            T result;
            try
            {
                result = func(client);
                client.Close();
            }
            catch
            {
                client.Abort();
                throw;
            }

            // Null results and error results both become exceptions, so callers only receive
            // results where IsError is false.
            if (result == null)
            {
                throw new Exception("Failed to retrieve OperationResult from call");
            }

            if (result.IsError)
            {
                throw new Exception(result.ErrorMessage);
            }

            return result;
        }
    }
}

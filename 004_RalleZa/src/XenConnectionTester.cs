/*
 * Checks whether a XenServer can be reached with a given server, user name, password and port by
 * opening a connection, connecting it and disposing it. Every failure is caught, logged and
 * reported as a HasErrors error carrying the exception message, including a null connection.
 * Success sets IsSuccess. The async entry point runs the same check on a task.
 */
using System;
using System.Threading.Tasks;

using RalleZa.Service.Configuration.Management.XenServer;
using RalleZa.Types.Integrations.Virtualization;
using RalleZa.Types.Integrations.Virtualization.Errors;


internal sealed class XenConnectionTester : ITestXenConnection
{
  #region Fields

  private readonly RalleZa.Common.Logging.ILogger logger;

  #endregion


  #region Public Constructors

  public XenConnectionTester(RalleZa.Common.Logging.ILogger logger)
  {
    this.logger = logger;
  }

  #endregion


  #region Public Methods and Operators

  public Task<TestConnectionResult> TestConnectionAsync(
    RalleZa.Types.Integrations.Virtualization.Xen.ConnectionSettings connectionSettings,
    System.Threading.CancellationToken token)
  {
    // The token is only passed to StartNew, so it can keep the task from starting but does not
    // interrupt a check already running.
    return
      Task.Factory.StartNew(() => this.TestConnection(connectionSettings), token);
  }


  /// <summary>
  ///   Performs check if the connection to the XenServer can be established
  /// </summary>
  /// <param name="connectionSettings">
  ///   Input params
  /// </param>
  /// <returns>
  ///   Test result
  /// </returns>
  public TestConnectionResult TestConnection(RalleZa.Types.Integrations.Virtualization.Xen.ConnectionSettings connectionSettings)
  {
    var result = new TestConnectionResult();

    // Only the server and user name are logged, both before and after the attempt.
    this.logger.LogDebug(
      "Xen connection setings: server = " + connectionSettings.Server + " username = " + connectionSettings.UserName + ".");
    try
    {
      using (var connection = Connection.GetConnection(
        connectionSettings.Server,
        connectionSettings.UserName,
        connectionSettings.Password,
        connectionSettings.Port))
      {
        // A null connection is turned into an exception so it is reported through the same catch
        // path as other failures.
        if (connection == null)
        {
          throw new Exception("New connection cannot be estableshed using passed parameters.");
        }

        // The using block disposes the connection whether Connect returns or throws.
        connection.Connect(false);

        //if no errors appeared and agent is actually connected.
        result.IsSuccess = true;
      }
    }
    catch (Exception e)
    {
      result.Error = new ErrorDetails { Reason = ErrorReasons.HasErrors, Data = e.Message };

      this.logger.LogError("Xen server connection testing encountered an error.", e);
    }

    // IsSuccess is false only when the catch ran, and the catch always sets Error, so Error.Data
    // can be read here.
    string errorTemplate = result.IsSuccess ? "succeeded" : "fail " + result.Error.Data + ".";

    this.logger.LogDebug(
    "Xen connection setings: server = " + connectionSettings.Server + " username = " + connectionSettings.UserName + ". Result: " +
    errorTemplate);

    return result;
  }

  #endregion
}

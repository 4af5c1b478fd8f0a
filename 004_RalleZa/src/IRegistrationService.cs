using RalleZa.Common.Logging;

/// <summary>
/// The logger that writes to the logger bound to the current asynchronous flow (AsyncContextLogger).
/// </summary>
internal interface IRegistrationService : ILogger
{
}

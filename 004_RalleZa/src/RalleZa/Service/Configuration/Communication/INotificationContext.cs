namespace RalleZa.Service.Configuration.Communication
{
    /// <summary>
    /// The context a notification manager was made in; the manager only keeps it for its owner.
    /// </summary>
    public interface INotificationContext
    {
    }
}

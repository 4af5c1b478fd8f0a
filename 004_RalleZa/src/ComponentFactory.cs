/// <summary>
/// Creates EncryptedEventStore reporters for a given id, and fresh ReportEventStore instances.
/// </summary>
public sealed class ComponentFactory
{
  public ComponentFactory()
  {
  }

  public IEventReporter CreateEventReporter(string id)
  {
    return new EncryptedEventStore(id);
  }

  public ReportEventStore CreateEventFileStore()
  {
    return new ReportEventStore();
  }
}

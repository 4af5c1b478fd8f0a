/*
 * Gathers processors from eight injected sources into one flat list for a caller that passes a
 * PolicySettings. The constructor only stores the sources. GetProcessors queries them again on
 * every call, so each call builds a new list whose order follows the sequence of the AddRange and
 * Add calls.
 */
using System.Collections.Generic;

internal sealed class CompositeProviderRegistry : IProcessorProvider
{
  private readonly IMessageListSource httpWriter;
  private readonly IItemSource kafkaWriter;
  private readonly IBhjQuery websocketWriter;
  private readonly IBhjQuery2 sqlServerWriter;
  private readonly IConnectionFactory swarmNotificationPublisher;
  private readonly IBhjListSource redisWriter;
  private readonly IListSource influxDbWriter;
  private readonly IVmListProvider otelWriter;

  public CompositeProviderRegistry(
    IMessageListSource httpWriter,
    IItemSource kafkaWriter,
    IBhjQuery websocketWriter,
    IBhjQuery2 sqlServerWriter,
    IConnectionFactory swarmNotificationPublisher,
    IBhjListSource redisWriter,
    IListSource influxDbWriter,
    IVmListProvider otelWriter)
  {
    this.httpWriter = httpWriter;
    this.kafkaWriter = kafkaWriter;
    this.websocketWriter = websocketWriter;
    this.sqlServerWriter = sqlServerWriter;
    this.swarmNotificationPublisher = swarmNotificationPublisher;
    this.redisWriter = redisWriter;
    this.influxDbWriter = influxDbWriter;
    this.otelWriter = otelWriter;
  }

  /// <summary>
  /// Fixed order: kafkaWriter, redisWriter, httpWriter, websocketWriter, sqlServerWriter, one
  /// connection from swarmNotificationPublisher, influxDbWriter, then otelWriter. A null
  /// clientConfig is not rejected here; the ?. operator passes null on to GetResetProcessors
  /// instead of calling OtherMicrosoftProducts.
  /// </summary>
  public List<IProcessor> GetProcessors(PolicySettings clientConfig)
  {
    List<IProcessor> segmentWriters = new List<IProcessor>();
    segmentWriters.AddRange((IEnumerable<IProcessor>) this.kafkaWriter.GetAllItems());
    segmentWriters.AddRange((IEnumerable<IProcessor>) this.redisWriter.GetAllItems());
    segmentWriters.AddRange((IEnumerable<IProcessor>) this.httpWriter.GetAllMessages());
    segmentWriters.AddRange((IEnumerable<IProcessor>) this.websocketWriter.GetAllItems());
    segmentWriters.AddRange((IEnumerable<IProcessor>) this.sqlServerWriter.GetAllItems());
    // Unlike the other sources, this one contributes exactly one element, and
    // CreateDefaultConnection is called again each time the list is built.
    segmentWriters.Add((IProcessor) this.swarmNotificationPublisher.CreateDefaultConnection());
    segmentWriters.AddRange((IEnumerable<IProcessor>) this.influxDbWriter.GetAllItems());
    segmentWriters.AddRange((IEnumerable<IProcessor>) this.otelWriter.GetResetProcessors(clientConfig?.OtherMicrosoftProducts()));
    return segmentWriters;
  }
}

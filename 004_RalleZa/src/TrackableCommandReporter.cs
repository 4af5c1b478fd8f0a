/*
 * Passes trackable command outcomes to a request manager, which the resolver delegate supplies
 * again on every call.
 */
using System;
using RalleZa.CommandHandlers;
using RalleZa.Service.Configuration.Communication;
using RalleZa.Types;

public sealed class TrackableCommandReporter : ITrackableCommandReporter
{
  private readonly Func<IRequestManager> _requestManagerResolver;

  public TrackableCommandReporter(Func<IRequestManager> requestManagerResolver)
  {
    this._requestManagerResolver = requestManagerResolver;
  }

  public void SetTrackableCommandOutcome(TrackableCommandOutcome outcome)
  {
    IRequestManager requestManager = this._requestManagerResolver();
    // When the resolver yields no manager, the outcome is dropped without any error.
    if (requestManager == null)
      return;
    requestManager.SetTrackableCommandOutcome(outcome);
  }
}

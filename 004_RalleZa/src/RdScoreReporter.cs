using System;
using System.Collections.Generic;
using System.Linq;
using RalleZa.Types.RD;

/// <summary>
/// Measures the remote-control relays the server names (the remote-control command's targets) and
/// reports their scores: each target is asked SampleCount times, each time waiting up to
/// TimeoutSeconds, and its best (fastest) answer is its score. A target that never answers is left
/// out.
/// </summary>
internal sealed class RdScoreReporter
{
    internal MonitorService owner;
    internal ushort TimeoutSeconds;
    internal byte SampleCount;
    internal string[] MeasureTargets;

    internal void MeasureAndReport()
    {
        try
        {
            var scores = new List<RDScore>();
            using (var client = new FileTransferClient(TimeSpan.FromSeconds(TimeoutSeconds)))
            {
                foreach (string target in MeasureTargets.Where(t => !string.IsNullOrWhiteSpace(t)))
                {
                    RDScore best = null;
                    for (int sample = 0; sample < SampleCount; sample++)
                    {
                        RDScore score = client.QueryScoreAsync(target.Trim()).GetAwaiter().GetResult();
                        if (score != null && (best == null || score.Score < best.Score))
                        {
                            best = score;
                        }
                    }

                    if (best != null)
                    {
                        scores.Add(best);
                    }
                }
            }

            owner.GetRequestManager2().SetRDScores(scores.ToArray());
        }
        catch (Exception exc)
        {
            MonitorService.LogException(exc);
        }
    }
}

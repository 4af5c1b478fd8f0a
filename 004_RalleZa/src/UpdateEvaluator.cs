using System;
using System.Collections.Generic;
using System.Linq;
using RalleZa.Service.Configuration.Communication;
using RalleZa.Types;
using RalleZa.Types.Addons.OSPatch;
using RalleZa.Types.Addons.OSPatch.WindowsUpdates;

/// <summary>
/// Class used to evaluate Windows Updates based on the OS Patching Policies
/// </summary>
public sealed class UpdateEvaluator
{
    /// <summary>
    /// Stored as a factory so the request manager is resolved only when CVE data is actually
    /// fetched.
    /// </summary>
    private readonly Func<IRequestManager> _getRequestManager;
    private readonly IOsPatchPolicyProvider _policyProvider;

    /// <summary>
    /// Create an instance of UpdateEvaluator class.
    /// </summary>
    public UpdateEvaluator(Func<IRequestManager> getRequestManager)
    {
        _getRequestManager = getRequestManager;
        _policyProvider = new PatchRulePolicyResolver();
    }

    /// <summary>
    /// Evaluate the available updates based on the policies
    /// </summary>
    /// <param name="globalPolicy">Applied GLOBAL policy</param>
    /// <param name="policy">Applied ASSIGNED policy</param>
    /// <param name="updates">Update list that should be evaluated</param>
    /// <returns>Result based on the evaluation process</returns>
    public UpdateEvaluationResult[] Evaluate(GlobalPolicy globalPolicy, Policy policy,
        IList<WUUpdate> updates)
    {
        #region Preliminary actions

        // Nothing to do for empty update lists.
        if (updates == null || updates.Count == 0)
        {
            return new UpdateEvaluationResult[0];
        }

        // We need these, so fetch them as early as possible to prevent 
        // retrieving them multiple times in code below.

        bool hasCveRule = globalPolicy?.Rules.Any(e => e.Field == Rule.Types.Field.CveCodes ||
                                                       e.Field == Rule.Types.Field.CvssScore) == true
                          || policy.Rules.Any(e => e.Field == Rule.Types.Field.CveCodes ||
                                                   e.Field == Rule.Types.Field.CvssScore);

        // The server round trip happens only when some rule in either policy filters on CVE codes
        // or CVSS score; otherwise those fields stay as they are.
        if (hasCveRule)
        {
            UpdateCveDetailsFromServer(updates);
        }
        #endregion

        // The result array has the same length and order as the input updates, one result per
        // update.
        return updates.Select(e =>
        {
            UpdateEvaluationResult evalResult =
                new UpdateEvaluationResult() {UpdateId = e.Id, RevisionNumber = e.RevisionNumber};

            // Try to find a suitable rule from the policies.
            WindowsUpdateFilter filter = new WindowsUpdateFilter();
            // The filter setters receive other update fields than their names suggest (title as
            // id, description as title, CVSS score as size limit, CVE codes as tags); rules are
            // matched against these values as set here.
            filter.SetUpdateId(e.Title);
            filter.SetTitle(e.Description);
            filter.SetSeverity(e.SeverityType);
            filter.SetSizeLimit((decimal?)e.CvssScore);
            filter.SetTags(e.CveCodes?.ToList());
            filter.SetCategory(UpdateCategoriesHelper.ConvertToExtendedUpdateCategory(e.Category, e.Severity));
            filter.SetReleaseDate(e.ReleaseDate);

            ApprovalResult approval = _policyProvider.GetPatchPolicy(globalPolicy, policy, filter);
            evalResult.ApprovalStatus = approval.GetStatus();
            // Approval type and matched rule are filled only when a rule matched; otherwise they
            // keep their defaults.
            if (approval.HasMatchedRule())
            {
                evalResult.ApprovalType = approval.GetIsAutomatic()
                    ? ApprovalType.Rule
                    : ApprovalType.Policy;
                evalResult.MatchedRule = approval.GetMatchedRule();
            }

            return evalResult;
        }).ToArray();
    }

    /// <summary>
    /// Mutates the given update objects in place, setting CveCodes and CvssScore for those whose KB
    /// article the server returned.
    /// </summary>
    private void UpdateCveDetailsFromServer(IList<WUUpdate> updates)
    {
        // load the KB article CVE(s) information
        int[] kbArticleIds = updates.Select(e =>
        {
            // Non-numeric or empty KB article strings parse to 0 and are dropped by the filter
            // below, as are duplicates.
            int.TryParse(e.KbArticle, out int i);
            return i;
        }).Where(on => on != 0).Distinct().ToArray();

        if (kbArticleIds.Length == 0)
        {
            return;
        }

        TraceLog.Trace(StringResolver.GetString(-3810416),
            StringResolver.GetString(-3810336) +
            string.Join(StringResolver.GetString(-3810361), kbArticleIds) + StringResolver.GetString(-3810754), false);

        // Get the CvEs from our server
        var cveInfos = _getRequestManager().GetCveInfoForKbArticles(kbArticleIds);

        foreach (var cveInfo in cveInfos)
        {
            // Only the first update with a given KB article receives the CVE data; later
            // duplicates with the same article stay unchanged.
            var update = updates.FirstOrDefault(e => e.KbArticle == cveInfo.KbArticle.ToString());
            if (update != null)
            {
                update.CveCodes = cveInfo.Cves.ToArray();
                update.CvssScore = cveInfo.CvssScore;
                TraceLog.Trace(StringResolver.GetString(-3810416), String.Format(StringResolver.GetString(-3810764),
                    cveInfo.KbArticle,
                    string.Join(StringResolver.GetString(-3810361), update.CveCodes),
                    update.CvssScore), false);
            }
        }
    }
}

/*
 * Maps Windows Update data into the service's update models by copying fields one to one.
 * ToAvailableUpdate lowercases the update id and always sets Status to Pending. ToInstalledUpdate
 * keeps the id as given and copies fewer fields. ToHistoryEntry maps installation details, moving
 * InstallationTime into InstalledAt.
 */
using System;
using RalleZa.Service.Configuration.Models;
using RalleZa.Types;
using RalleZa.Types.Addons.OSPatch.WindowsUpdates;

public static class WindowsUpdateMapper
{
	/// <summary>
	/// The null-conditional keeps a null Id as null instead of throwing.
	/// </summary>
	public static AvailableUpdate ToAvailableUpdate(WUUpdate update) => new AvailableUpdate
	{
		UpdateId = update.Id?.ToLowerInvariant(), RevisionNumber = update.RevisionNumber, Title = update.Title,
		Description = update.Description, KbArticle = update.KbArticle, IsHidden = update.IsHidden,
		IsMandatory = update.IsMandatory, IsRecommended = update.IsRecommended, Severity = update.SeverityType,
		MsrcSeverity = update.Severity, Category = update.Category, ReleaseDate = update.ReleaseDate,
		RebootBehavior = update.RebootBehavior, UninstallNotes = update.UninstallNotes, Status = AvailableUpdateStatus.Pending
	};

	/// <summary>
	/// Id is not lowercased here, unlike ToAvailableUpdate.
	/// </summary>
	public static InstalledUpdate ToInstalledUpdate(WUUpdate update) => new InstalledUpdate
	{
		UpdateId = update.Id, RevisionNumber = update.RevisionNumber, Title = update.Title,
		Description = update.Description, KbArticle = update.KbArticle, Severity = update.SeverityType
	};

	public static HistoryEntry ToHistoryEntry(InstallationDetails details) => new HistoryEntry
	{
		UpdateId = details.UpdateId, RevisionNumber = details.RevisionNumber, Title = details.Title,
		Description = details.Description, InstalledByAgent = details.InstalledByAgent, InstalledAt = details.InstallationTime
	};
}

/*
 * Report module that fills the applications section of a report with the name, publisher and
 * version of each installed application found on the machine.
 */
using System;
using System.Collections.Generic;
using RalleZa.Service.Configuration;
using RalleZa.Types;
using RalleZa.Types.Reporting;
using RalleZa.Types.Reporting.Data;

sealed class ApplicationsModule : ReportModule<ApplicationsData>
{
	internal ApplicationsModule() : base(ReportStatisticsModuleType.Applications)
	{
	}

	/// <summary>
	/// Rebuilds data.Applications from scratch. It returns true when the list was refreshed,
	/// including when the lookup returns null or nothing, which leaves the list empty. It returns
	/// false after an exception, and the list may then hold only the entries added before the
	/// failure.
	/// </summary>
	internal override bool ShouldResetAfterMessage(ApplicationsData data)
	{
		try
		{
			// Clearing first keeps entries from an earlier report from carrying over into this
			// one.
			data.Applications.Clear();
			List<InstalledApplication> applications = InstalledSoftware.GetInstalledApplications();

			if ((null == applications) || (applications.Count < 1))
			{
				return true;
			}

			foreach (InstalledApplication application in applications)
			{
				var currentApplication = new ApplicationData
				{
					Name = application.Name,
					Publisher = application.Publisher,
					Version = application.Version,
				};
				data.Applications.Add(currentApplication);
			}
		}
		catch (Exception e)
		{
			TraceError($"Exception at {nameof(ApplicationsModule)}", e);
			return false;
		}

		return true;
	}
}

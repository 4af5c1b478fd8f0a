/*
 * Builds an install-info result from a text holder. It picks one of three states from two checks:
 * whether the token text is present and whether the path names an existing file.
 */
using System.IO;
using RalleZa.Types.Integrations.Obvenia;

/// <summary>
/// Maps the three texts of a TextValueHolder to a Obvenia install state: first is a file path, second
/// a token, third a version.
/// </summary>
internal sealed class ObveniaAgentStatusProvider : IStatusMapper
{
	public ObveniaAgentStatusProvider()
	{
	}

	public ObveniaInstallInfo MapStatus(TextValueHolder e)
	{
		// A null or empty token goes straight to NotCompatible and leaves id, token and version
		// unset.
		bool flag = !string.IsNullOrEmpty(e.GetSecondText());
		ObveniaInstallInfo result;
		if (flag)
		{
			string path = e.GetFirstText();
			// File.Exists returns false for null, empty or inaccessible paths, so those cases also
			// land in AgentNotFound.
			bool flag2 = !File.Exists(path);
			if (flag2)
			{
				// When the file is missing, the agent id slot holds the path joined with a
				// resolved message instead of an id.
				string message = path + StringResolver.GetString(-3851536);
				ObveniaInstallInfo notFound = new ObveniaInstallInfo();
				notFound.SetInstallStatus(ObveniaAgentInstallStatus.AgentNotFound);
				notFound.SetAgentId(message);
				notFound.SetAgentToken(e.GetSecondText());
				notFound.SetAgentVersion(e.GetThirdText());
				result = notFound;
			}
			else
			{
				ObveniaInstallInfo installed = new ObveniaInstallInfo();
				installed.SetInstallStatus(ObveniaAgentInstallStatus.Installed);
				installed.SetAgentId(string.Empty);
				installed.SetAgentToken(e.GetSecondText());
				installed.SetAgentVersion(e.GetThirdText());
				result = installed;
			}
		}
		else
		{
			ObveniaInstallInfo notCompatible = new ObveniaInstallInfo();
			notCompatible.SetInstallStatus(ObveniaAgentInstallStatus.NotCompatible);
			result = notCompatible;
		}
		return result;
	}
}

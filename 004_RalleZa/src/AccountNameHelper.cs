using System;

public sealed class AccountNameHelper
{
    public AccountNameHelper()
    {
    }

    public static void SplitAccountName(ref string userName, ref string domainName, bool setDomainToMachineIfNull)
    {
        string user = userName;
        string domain = domainName;

        // Only the first backslash splits the name, and the text before it replaces the passed
        // domain: CORP\alice with domain X gives CORP and alice.
        int index = user.IndexOf('\\');
        if (index >= 0)
        {
            domain = user.Remove(index);
            user = user.Substring(index + 1);
        }

        if (string.IsNullOrWhiteSpace(domain) && setDomainToMachineIfNull)
        {
            domain = System.Environment.MachineName;
        }

        domainName = domain.Trim();
        userName = user;
    }

    public static string QualifyAccountName(string username, string domain, bool setDomainToMachineIfNull)
    {
        SplitAccountName(ref username, ref domain, setDomainToMachineIfNull);

        return domain + "\\" + username;
    }
}

// Stand-in for the Windows Update Agent (see UpdateCatalogue.cs): one update of the catalogue.
// Searches hand out the catalogue's own objects, so a change made through one session (hide,
// download, install) is seen by every later search.
using System;
using System.Collections.Generic;

namespace WUApiLib
{
    public class CatalogueUpdate : IUpdate3
    {
        public string UpdateID { get; set; } = Guid.NewGuid().ToString();
        public int RevisionNumber { get; set; } = 1;
        public string Title { get; set; }
        public string Description { get; set; }
        /// <summary>'Software' or 'Driver', as the Type search criterion names it.</summary>
        public string Type { get; set; } = "Software";
        public List<string> KBArticles { get; } = new List<string>();
        public List<Category> Categories { get; } = new List<Category>();
        public string MsrcSeverity { get; set; }
        public bool AutoSelectOnWebSites { get; set; }
        public bool BrowseOnly { get; set; }
        public bool IsMandatory { get; set; }
        public bool IsBeta { get; set; }
        public bool IsUninstallable { get; set; }
        public bool IsInstalled { get; set; }
        public bool IsHidden { get; set; }
        public bool IsDownloaded { get; set; }
        public bool EulaAccepted { get; set; } = true;
        public DateTime LastDeploymentChangeTime { get; set; } = DateTime.UtcNow;
        public string UninstallationNotes { get; set; }
        /// <summary>'Installation', 'Uninstallation', 'DetectionOnly', 'OptionalInstallation' or 'None'.</summary>
        public string Deployment { get; set; } = "Installation";
        public InstallationImpact Impact { get; set; } = InstallationImpact.iiNormal;
        public InstallationRebootBehavior RebootBehavior { get; set; } = InstallationRebootBehavior.irbNeverReboots;

        /// <summary>The result a download of this update gives; 0 for success.</summary>
        public int DownloadHResult { get; set; }
        /// <summary>The result an installation of this update gives; 0 for success.</summary>
        public int InstallHResult { get; set; }
        /// <summary>Whether a successful installation leaves the machine waiting for a restart.</summary>
        public bool RequiresReboot { get; set; }

        public void AcceptEula()
        {
            EulaAccepted = true;
        }

        DeploymentAction IUpdate.DeploymentAction => (DeploymentAction)Enum.Parse(typeof(DeploymentAction), "da" + Deployment, true);

        IUpdateIdentity IUpdate.Identity => new UpdateIdentity(UpdateID, RevisionNumber);

        IInstallationBehavior IUpdate.InstallationBehavior => new InstallationBehavior(Impact, RebootBehavior);

        ICategoryCollection IUpdate.Categories => new CategoryCollection(Categories);

        StringCollection IUpdate.KBArticleIDs
        {
            get
            {
                StringCollection ids = new StringCollection();
                KBArticles.ForEach(id => ids.Add(id));
                return ids;
            }
        }
    }

    public class Category : ICategory
    {
        public string Name { get; set; }
        public string CategoryID { get; set; }
        /// <summary>For example 'UpdateClassification' or 'Product'.</summary>
        public string Type { get; set; }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace RalleZa.Service.Configuration.Management.SCOM
{
    /// <summary>
    /// Keeps the identifiers of the favourite monitored objects in a file, one a line.
    /// </summary>
    public class FavoritesPersister
    {
        private readonly String path;

        /// <summary>
        /// Keeps the favourites in SCOMFavorites.txt of the product's data folder.
        /// </summary>
        public FavoritesPersister()
            : this(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                GlobalBrandConfig.Instance.PublisherShortName, GlobalBrandConfig.Instance.PathSafeProductName, "SCOMFavorites.txt"))
        {
        }

        public FavoritesPersister(String path)
        {
            this.path = path;
        }

        /// <summary>The favourite monitored objects' identifiers; none when the file does not exist yet.</summary>
        public List<String> Load()
        {
            if (!File.Exists(this.path))
            {
                return new List<String>();
            }
            return File.ReadAllLines(this.path).Where(line => !String.IsNullOrWhiteSpace(line)).Select(line => line.Trim()).ToList();
        }

        public void Save(IEnumerable<String> monitoredObjectIds)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(this.path));
            File.WriteAllLines(this.path, monitoredObjectIds);
        }
    }
}

using System;

namespace RalleZa
{
    /// <summary>
    /// The brand the running program shows. A program registers its brand at start, before any
    /// code reads <see cref="Instance"/>.
    /// </summary>
    public static class GlobalBrandConfig
    {
        private static readonly object sync = new object();
        private static IBrandConfig instance;

        /// <summary>
        /// The default brand: the last one registered as default, else the first registered.
        /// Null until a brand is registered.
        /// </summary>
        public static IBrandConfig Instance
        {
            get
            {
                lock (sync)
                {
                    return instance;
                }
            }
        }

        /// <summary>
        /// A brand that is not the default still becomes the brand when none was registered.
        /// </summary>
        public static void AddBrandConfig(IBrandConfig config, bool isDefault)
        {
            if (config == null)
            {
                throw new ArgumentNullException(nameof(config));
            }
            lock (sync)
            {
                if (isDefault || instance == null)
                {
                    instance = config;
                }
            }
        }
    }
}

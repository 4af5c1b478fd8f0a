using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace ELLEDEX.Framework.Utils
{
    /// <summary>
    /// Implements a generic class capable to represent every countries, with few properties
    /// </summary>
    public class Country
    {
        private Country(string name, string code, string countryCode2Letters)
        {
            this.name = name;
            this.code = code;
            this.countryCode2Letters = countryCode2Letters;
        }
        readonly string name;
        readonly string code;
        readonly string countryCode2Letters;

        /// <summary>
        /// Gets the name of the counry
        /// </summary>
        public string Name { get { return this.name; } }
        /// <summary>
        /// Gets the 3 letters code of the country
        /// </summary>
        public string Code
        {
            get
            {
                return this.code;
            }
        }
        /// <summary>
        /// Get the 2 letters country code of the country
        /// </summary>
        public string Code2Letters
        {
            get { return this.countryCode2Letters; }
        }

        /// <summary>
        /// Gatherify a list of all the counries, based on the local implementation
        /// </summary>
        static List<Country> allCountries = null;

        /// <summary>
        /// Gets the list of all Countries
        /// </summary>
        public static Country[] AllCountries
        {
            get
            {

                // The lazy build is not synchronized, so concurrent first callers can see a partly
                // filled list or build it twice. Each call returns a fresh array copy.
                if (allCountries != null)
                    return allCountries.ToArray();

                allCountries = new List<Country>();
                RegionInfo region;

                //initial data from the local machine
                foreach (CultureInfo dotnetCultureInfo in CultureInfo.GetCultures(CultureTypes.SpecificCultures | CultureTypes.InstalledWin32Cultures))
                {
                    //This determines whether the CultureInfo object is a neutral or specific culture.
                    if (!dotnetCultureInfo.IsNeutralCulture)
                    {
                        try
                        {
                            // RegionInfo can throw for some cultures, such as invariant or custom
                            // ones. Those cultures are skipped by the empty catch.
                            region = new RegionInfo(dotnetCultureInfo.LCID);
                            Country country = new Country(
                                    region.EnglishName,
                                    region.ThreeLetterISORegionName,
                                    region.TwoLetterISORegionName
                                );

                            // Contains uses Equals on the 3-letter code, so the first culture
                            // found for a region wins and its name is kept.
                            if (!allCountries.Contains(country))
                            {
                                allCountries.Add(country);
                            }
                        }
                        catch
                        {
                        }
                    }
                }

                //Add some specific countries configurations
                foreach (Country country in new Country[]{
                    new Country("SERBIA", "SRB", "RS"),
                    new Country("MONTENEGRO", "MNE", "ME")})
                {
                    // These names are upper case and are only added when the machine's cultures
                    // lack the code. They sort among the others with an ordinal-by-culture name
                    // order.
                    if (country != null && !allCountries.Contains(country))
                    {
                        allCountries.Add(country);
                    }
                }

                allCountries = allCountries.OrderBy(i => i.Name).ToList();
                return allCountries.ToArray();
            }
        }

        /// <summary>
        /// Converts from 2-letters country code to the 3-letters country ode
        /// </summary>
        /// <param name="code">The 2-letters country code</param>
        /// <returns>The 3-letters country code, if found</returns>
        public static string Convert2LetterCodeTo3LetterCode(string code)
        {
            // Anything that is not exactly two characters is returned unchanged, as is an unknown
            // 2-letter code.
            if (code == null || code.Length != 2)
                return code;

            // twoLetterOnly stops a 2-character input from matching a 3-letter code first.
            Country country = Country.Parse(code, true);

            if (country != null)
                return country.Code;

            return code;
        }

        /// <summary>
        /// Parses an entire object, from one of the two ISO codes (3 letters or 2 letters). Remark that this operation might be slow, depending
        /// on the culture installed on the local machine
        /// </summary>
        /// <param name="code">Code of the Country, 3-letters ISO or 2-letters</param>
        /// <returns>The country from the local library, null if the code cannot be resolved</returns>
        public static Country Parse(string code)
        {
            return Parse(code, false);
        }

        /// <summary>
        /// Parses an entire object, fromthe 2 letters ISO code. Remark that this operation might be slow, depending
        /// on the culture installed on the local machine
        /// </summary>
        /// <param name="code">Code of the Country, 3-letters ISO or 2-letters</param>
        /// <param name="twoLetterOnly"></param>
        /// <returns>The country from the local library, null if the code cannot be resolved</returns>
        public static Country Parse(string code, bool twoLetterOnly)
        {
            if (code == null)
                return null;

            if (!twoLetterOnly)
            {
                foreach (Country country in AllCountries)
                {
                    // Both the 3-letter and the 2-letter matches compare case-insensitively with
                    // the current culture's ToLower. Each loop over AllCountries copies the list
                    // again.
                    if (country.Code.ToLower() == code.ToLower())
                        return country;
                }
            }

            foreach (Country country in AllCountries)
            {
                if (country.Code2Letters.ToLower() == code.ToLower())
                    return country;
            }

            return null;
        }

        /// <summary>
        /// Gets the default country of the local meachine
        /// </summary>
        public static Country DefaultCountry
        {
            get
            {
                try
                {
                    // This returns null when the current culture has no region, for example
                    // invariant, or when the region is not in the list.
                    return Country.Parse(new RegionInfo(CultureInfo.CurrentCulture.LCID).ThreeLetterISORegionName);
                }
                catch
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Checks equality between two objects
        /// </summary>
        /// <param name="obj">Object to check the equality</param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            Country country = obj as Country;

            if (country == null)
                return false;

            // Equality is only by 3-letter code. GetHashCode is still reference-based, so Country
            // must not be used as a key in hashed collections.
            return country.Code == this.Code;
        }

        /// <summary>
        /// Gets the hashcode of the current instance
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Gets the string representation of the country
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return this.Name;
        }
    }
}

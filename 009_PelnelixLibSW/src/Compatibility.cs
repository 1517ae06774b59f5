using System;

namespace Pelnelix.Lib.SW {
    /// <summary>
    /// Provides utility methods to check the compatibility of an add-in with SolidWorks releases.
    /// </summary>
    internal class Compatibility {

        /// <summary>
        /// Checks if an add-in is compatible with the releases of SolidWorks basing on the add-in release date.
        /// </summary>
        /// <param name="mainSofwareReleaseYear">The year of release of the main software (in this case SolidWorks).</param>
        /// <param name="addInReleaseDate">The release date of the add-in.</param>
        /// <returns>True is the add-in is compatible or false otherwise.</returns>
        public static bool IsCompatible(int mainSofwareReleaseYear, DateTime addInReleaseDate) {
            int addInRelYr = 0;

            // A release in October to December counts toward the following year's version; for
            // example, an add-in dated Nov 2018 maps to 2019.
            if(addInReleaseDate.Month>=10 && addInReleaseDate.Month<=12)
                addInRelYr = addInReleaseDate.Year + 1;
            else
                addInRelYr = addInReleaseDate.Year;

            int startYr = addInRelYr - 2; //two years before the release year of the add-in

            // The window covers three years inclusive; an add-in year of 2019 accepts versions
            // 2017, 2018 and 2019.
            bool result =
                (mainSofwareReleaseYear <= addInRelYr) &&  //Below or equal release year of the add-in
                (mainSofwareReleaseYear >= startYr);        //Two years before the release year of the add-in


            return result;
        }
    }
}

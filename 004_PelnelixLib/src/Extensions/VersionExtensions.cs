using System;

namespace Pelnelix.Lib.Extensions
{
    /// <summary>
    /// Metodi di estensione per la conversione di date in versioni del programma
    /// </summary>
    public static class VersionExtensions
    {
        /// <summary>
        /// Converte una data in una versione di Pelnelix
        /// 20171130 06
        /// </summary>
        public static int ToPelnelixVersion(this DateTime date, int revision = 0)
        {
            // Revision must fit two digits. A negative value is not rejected and produces a
            // malformed string, because its minus sign ends up inside the number.
            if (revision > 99) throw new ArgumentException("Invalid revision", "revision");
            // The result is year, two-digit month, day and revision, for example 30 Nov 2017 rev 6
            // → 2017113006. Only years up to 2147 fit in an int.
            return int.Parse(date.Year.ToString() + date.Month.ToString().PadLeft(2, '0') + date.Day.ToString().PadLeft(2, '0') + revision.ToString().PadLeft(2, '0'));
        }

        /// <summary>
        /// Converte una versione di Pelnelix in una data
        /// //20171130 06
        /// ovvero formato YYYYMMDDREVISION
        /// il campo revisione è opzionale
        /// </summary>
        public static DateTime FromPelnelixVersion(this int version)
        {
            string strVer = Convert.ToString(version);
            return FromPelnelixVersion(strVer);
        }

        /// <summary>
        /// Converte una versione di Pelnelix in una data
        /// //20171130 06
        /// ovvero formato YYYYMMDDREVISION
        /// il campo revisione è opzionale
        /// </summary>
        public static DateTime FromPelnelixVersion(this string version)
        {
            if (string.IsNullOrWhiteSpace(version)) throw new ArgumentException("Version is null", "version");
            // Dots are removed first, so "2017.11.30.06" and "2017113006" are read the same way.
            // An 8-digit form has no revision.
            if (version.IndexOf('.') != -1)
                version = version.Replace(".", "");
            if (version.Length != 10 && version.Length != 8) throw new ArgumentException("Invalid verion number", "version");

            // The revision digits are ignored, and an impossible month or day throws from the
            // DateTime constructor.
            return new DateTime(Convert.ToInt32(version.Substring(0, 4)), Convert.ToInt32(version.Substring(4, 2)), Convert.ToInt32(version.Substring(6, 2)));

        }

        /// <summary>
        /// Converte una Pelnelix version in una Version di .Net
        /// </summary>
        public static System.Version FromPelnelixVersionToDotNetVersion(this string version)
        {
            if (string.IsNullOrWhiteSpace(version)) throw new ArgumentException("Version is null", "version");
            if (version.IndexOf('.') != -1)
                version = version.Replace(".", "");
            if (version.Length != 10 && version.Length != 8) throw new ArgumentException("Invalid verion number", "version");

            int revision = 0;
            if (version.Length == 10)
            {
                // A revision that cannot be parsed becomes 0 instead of failing.
                if (!int.TryParse(version.Substring(8), out revision))
                {
                    revision = 0;
                }
            }

            return new System.Version(Convert.ToInt32(version.Substring(0, 4)), Convert.ToInt32(version.Substring(4, 2)), Convert.ToInt32(version.Substring(6, 2)), revision);

        }


        /// <summary>
        /// Converte una versione .NET in formato versione di Pelnelix in valore intero, quindi il numero è del tipo: 2017113006
        /// </summary>
        public static int ToPelnelixVersion(this System.Version version)
        {
            string ret = string.Empty;
            int revision = version.Revision;
            int build = version.Build;
            
            // An unset Build or Revision is -1 in System.Version, so it is clamped to 0 before
            // padding.
            if (revision < 0)
                revision = 0;

            if (build < 0)
                build = 0;

            // Each part is padded and then cut to its width, so a Minor of 123 becomes "12".
            // Version 2017.11.30.6 gives 2017113006.
            ret = version.Major.ToString().PadLeft(4, '0').Substring(0, 4) + version.Minor.ToString().PadLeft(2, '0').Substring(0, 2) + build.ToString().PadLeft(2, '0').Substring(0, 2) + revision.ToString().PadLeft(2, '0').Substring(0, 2);

            return int.Parse(ret);
        }



        /// <summary>
        /// Converte una versione .NET in formato versione di Pelnelix in forma di stringa, quindi del tipo: 2017113006 oppure 2017.11.30.06
        /// </summary>
        /// <param name="includeSeparator">Se true allora le sezioni vengono separate da .</param>
        public static string ToPelnelixVersion(this System.Version version, bool includeSeparator)
        {
            string ret = string.Empty;
            string sep = includeSeparator ? "." : "";
            int revision = version.Revision;
            int build = version.Build;

            if (revision < 0)
                revision = 0;

            if (build < 0)
                build = 0;

            // This string form skips int.Parse, so it never overflows, even when the joined digits
            // would exceed int range.
            ret = version.Major.ToString().PadLeft(4, '0').Substring(0, 4) + sep + version.Minor.ToString().PadLeft(2, '0').Substring(0, 2) + sep + build.ToString().PadLeft(2, '0').Substring(0, 2) + sep + revision.ToString().PadLeft(2, '0').Substring(0, 2);
            return ret;
        }

    }
}

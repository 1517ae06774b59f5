using System;
using System.Threading;

namespace Pelnelix.Lib.Helpers.Numbers
{
    public static class NumberExtensions
    {
        #region Utility

        /// <summary>
        /// Uses 1024-based units with two decimals in the given culture, defaulting to the current
        /// thread culture. Example: 1536 gives "1.50 KB", and 1048576 gives "1.00 MB".
        /// </summary>
        static string GetFriendFileSize(ulong sizeInByte, IFormatProvider culture = null)
        {
            string _format = "0.00";

            if (culture == null)
                culture = Thread.CurrentThread.CurrentCulture;

            // Below 1024 the number is printed without the culture and with the singular "byte",
            // for example "512 byte".
            if (sizeInByte < 1024)
                return sizeInByte.ToString() + " byte";

            else if (sizeInByte < Math.Pow(1024, 2))
                return Math.Round((sizeInByte / 1024d), 2).ToString(_format, culture) + " KB";

            else if (sizeInByte < Math.Pow(1024, 3))
                return Math.Round((sizeInByte / Math.Pow(1024, 2)), 2).ToString(_format, culture) + " MB";

            else if (sizeInByte < Math.Pow(1024, 4))
                return Math.Round((sizeInByte / Math.Pow(1024, 3)), 2).ToString(_format, culture) + " GB";

            else if (sizeInByte < Math.Pow(1024, 5))
                return Math.Round((sizeInByte / Math.Pow(1024, 4)), 2).ToString(_format, culture) + " TB";

            else
                return Math.Round((sizeInByte / Math.Pow(1024, 5)), 2).ToString(_format, culture) + " PB";
        }
        #endregion
        #region Extensions

        /// <summary>
        /// Returning a formatted string by a well know file size conventions
        /// </summary>
        /// <param name="n">Size in byte</param>
        /// <param name="culture">Format culture</param>
        /// <returns></returns>
        public static string AsFileSizeString(this short n, IFormatProvider culture = null)
        {
            // Zero and negative values give an empty string rather than "0 byte"; the cast is safe
            // only because of this check.
            if (n > 0)
                return GetFriendFileSize((ulong)n, culture);
            else
                return string.Empty;
        }

        /// <summary>
        /// Returning a formatted string by a well know file size conventions
        /// </summary>
        /// <param name="n">Size in byte</param>
        /// <param name="culture">Format culture</param>
        /// <returns></returns>
        public static string AsFileSizeString(this ushort n, IFormatProvider culture = null)
        {
            if (n > 0)
                return GetFriendFileSize(n, culture);
            else
                return string.Empty;
        }

        /// <summary>
        /// Returning a formatted string by a well know file size conventions
        /// </summary>
        /// <param name="n">Size in byte</param>
        /// <param name="culture">Format culture</param>
        /// <returns></returns>
        public static string AsFileSizeString(this int n, IFormatProvider culture = null)
        {
            if (n > 0)
                return GetFriendFileSize((ulong)n, culture);
            else
                return string.Empty;
        }

        /// <summary>
        /// Returning a formatted string by a well know file size conventions
        /// </summary>
        /// <param name="n">Size in byte</param>
        /// <param name="culture">Format culture</param>
        /// <returns></returns>
        public static string AsFileSizeString(this uint n, IFormatProvider culture = null)
        {
            if (n > 0)
                return GetFriendFileSize(n, culture);
            else
                return string.Empty;
        }

        /// <summary>
        /// Returning a formatted string by a well know file size conventions
        /// </summary>
        /// <param name="n">Size in byte</param>
        /// <param name="culture">Format culture</param>
        /// <returns></returns>
        public static string AsFileSizeString(this long n, IFormatProvider culture = null)
        {
            // Values up to long.MaxValue fit in ulong after the positivity check.
            if (n > 0)
                return GetFriendFileSize((ulong)n, culture);
            else
                return string.Empty;
        }

        /// <summary>
        /// Returning a formatted string by a well know file size conventions
        /// </summary>
        /// <param name="n">Size in byte</param>
        /// <param name="culture">Format culture</param>
        /// <returns></returns>
        public static string AsFileSizeString(this ulong n, IFormatProvider culture = null)
        {
            if (n > 0)
                return GetFriendFileSize(n, culture);
            else
                return string.Empty;
        }

        #endregion
    }
}

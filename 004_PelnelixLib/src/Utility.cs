/*
 * Holds two helpers. One checks whether a type is one of the built-in integer or floating-point
 * types, or decimal. The other turns an eight-digit year-month-day string into a DateTime,
 * returning DateTime.MinValue whenever the text cannot form a valid date.
 */
using System;

namespace Pelnelix.Lib
{
    public static class Utility
    {
        public static bool TypeIsNumeric(Type t)
        {
            // Only these exact types count: char, bool, nullable and enum types return false.
            return t == typeof(int)
                   || t == typeof(double)
                   || t == typeof(byte)
                   || t == typeof(sbyte)
                   || t == typeof(uint)
                   || t == typeof(short)
                   || t == typeof(ushort)
                   || t == typeof(float)
                   || t == typeof(long)
                   || t == typeof(ulong)
                   || t == typeof(decimal);
        }

        public static DateTime DBDateTODate(string dbData)
        {
            var dd = new DateTime();
            // Any length other than 8 gives DateTime.MinValue, and a null string throws
            // NullReferenceException.
            if (dbData.Length == 8)
            {
                var annoStr = dbData.Substring(0, 4);
                var meseStr = dbData.Substring(4, 2);
                var giornoStr = dbData.Substring(6, 2);

                int anno, mese, giorno;
                if (int.TryParse(annoStr, out anno) &&
                    int.TryParse(meseStr, out mese) &&
                    int.TryParse(giornoStr, out giorno))
                {
                    // An out-of-range month is swapped with the day, so the year-day-month order
                    // is also accepted: month 13 with day 02 becomes month 2, day 13.
                    if (mese < 1 || mese > 12)
                    {
                        var t = mese;
                        mese = giorno;
                        giorno = t;
                    }

                    // Also checked after the swap, so a value that still does not fit a calendar
                    // date returns DateTime.MinValue instead of throwing.
                    if (mese >= 1 && mese <= 12 && giorno >= 1 && giorno <= DateTime.DaysInMonth(anno, mese))
                        dd = new DateTime(anno, mese, giorno);
                }
            }

            return dd;
        }
    }
}

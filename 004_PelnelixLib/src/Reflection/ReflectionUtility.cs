/*
 * Static helpers that take a Type, find the assembly that defines it, and report that assembly's
 * file path, directory and version. The version helpers build on each other: the raw Version is
 * formatted as a zero-padded string, that string is turned into an integer, and the Version is
 * separately read as a calendar date when its parts fit one.
 */
using System;
using System.Reflection;
using System.IO;

namespace Pelnelix.Lib.Reflection
{
    public static class ReflectionUtility
    {
        public static string GetAssemblyFullPath(Type t)
        {
            Assembly asm = Assembly.GetAssembly(t);
            string asmPath = asm.Location;
            if (!System.IO.File.Exists(asmPath)) //quando c'è shadow copy e si è in un domain proxy appdomain asmPath punta alla dll copiata del'ombra quindi al file inesistente
            {
                // The fallback reads the code base of the assembly running this method, not the
                // one found from t, and turns its file URI into an unescaped local path.
                var codeBase = Assembly.GetExecutingAssembly().CodeBase;
                UriBuilder uri = new UriBuilder(codeBase);
                asmPath = Uri.UnescapeDataString(uri.Path);
            }
            return asmPath;
        }

        public static string GetAssemblyDirectory(Type t)
        {
            string asmPath = GetAssemblyFullPath(t);
            string vPath = Path.GetDirectoryName(asmPath);
            return vPath;
        }

        public static Version GetAssemblyVersion(Type t)
        {
            Assembly asm = Assembly.GetAssembly(t);
            Version vers = asm.GetName().Version;
            return vers;
        }

        public static string GetAssemblyVersionString(Type t, bool isDate = true, bool includeRevision = true)
        {
            Version vers = GetAssemblyVersion(t);
            if(includeRevision)
                return string.Format("{0}.{1}.{2}.{3}",
                    isDate ? vers.Major.ToString("D4") : vers.Major.ToString(),
                    isDate ? vers.Minor.ToString("D2") : vers.Minor.ToString(),
                    isDate ? vers.Build.ToString("D2") : vers.Build.ToString(),
                    vers.Revision);
            else
                return string.Format("{0}.{1}.{2}",
                    isDate ? vers.Major.ToString("D4") : vers.Major.ToString(),
                    isDate ? vers.Minor.ToString("D2") : vers.Minor.ToString(),
                    isDate ? vers.Build.ToString("D2") : vers.Build.ToString());
        }

        public static int GetAssemblyVersionInt(Type t, bool isDate = true, bool includeRevision = true)
        {
            int val;
            // The dots are removed and the digits parsed as one number: "0012.03.04.5" becomes
            // "001203045", which is 1203045. A string too long for int fails TryParse and gives 0.
            if(!int.TryParse(GetAssemblyVersionString(t, isDate, includeRevision).Replace(".", ""), out val))
                val = 0;
            return val;
        }

        public static DateTime GetAssemblyVersionDate(Type t)
        {
            Version vers = GetAssemblyVersion(t);
            DateTime date = new DateTime();
            // A Major of 1 or 9999 is rejected, since both bounds are strict. Any version that
            // does not form a real date returns default(DateTime). Example: 5.2.30 fails because
            // February of year 5 has 28 days.
            if (vers.Major > DateTime.MinValue.Year && vers.Major < DateTime.MaxValue.Year && vers.Minor >= 1 && vers.Minor <= 12)
            {
                int days = DateTime.DaysInMonth(vers.Major, vers.Minor);
                if (vers.Build >= 1 && vers.Build <= days)
                {
                    date = new DateTime(vers.Major, vers.Minor, vers.Build);
                }
            }
            return date;
        }

    }

}

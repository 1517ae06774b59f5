using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using SWSuite.Interfaces;

namespace SWSuite
{
    /// <summary>
    /// Finds the components the suite connects.
    /// </summary>
    public static class ComponentFinder
    {
        /// <summary>
        /// Every class in the DLLs of the folder that implements ISWSuiteComponent, in file name order.
        /// </summary>
        public static List<ISWSuiteComponent> Find(string folder)
        {
            var ret = new List<ISWSuiteComponent>();
            foreach (string dll in Directory.GetFiles(folder, "*.dll").OrderBy(x => x, StringComparer.OrdinalIgnoreCase))
            {
                Type[] types;
                try
                {
                    types = Assembly.LoadFrom(dll).GetTypes();
                }
                catch (BadImageFormatException)
                {
                    // Not a .NET assembly.
                    continue;
                }
                catch (ReflectionTypeLoadException ex)
                {
                    // A library with types whose dependencies are missing still offers the others.
                    types = ex.Types.Where(x => x != null).ToArray();
                }
                ret.AddRange(types.Where(x => x.IsClass && !x.IsAbstract && typeof(ISWSuiteComponent).IsAssignableFrom(x))
                    .Select(x => (ISWSuiteComponent)Activator.CreateInstance(x)));
            }
            return ret;
        }
    }
}

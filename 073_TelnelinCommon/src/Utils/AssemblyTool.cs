using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Telnelin.Common.Utils
{
    /// <summary>
    /// Finds types and assemblies by name among the loaded assemblies and, failing that, in the
    /// directory the application or this library runs from.
    /// </summary>
    public static class AssemblyTool
    {
        /// <summary>
        /// Accepts "Namespace.Class" or an assembly-qualified "Namespace.Class, Assembly". Returns
        /// null when no assembly holds the type.
        /// </summary>
        public static Type GetTypeForClassName(string className)
        {
            if (string.IsNullOrEmpty(className))
                return null;

            Type type = Type.GetType(className, false);
            if (type != null)
                return type;

            string typeName = className;
            string assemblyName = null;
            int comma = className.IndexOf(',');
            if (comma >= 0)
            {
                typeName = className.Substring(0, comma).Trim();
                assemblyName = className.Substring(comma + 1).Split(',')[0].Trim();
            }

            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                type = assembly.GetType(typeName, false);
                if (type != null)
                    return type;
            }

            // Not loaded yet: try the assembly named in the string, then each namespace prefix of
            // the type name (Telnelin.Parameter.X lives in Telnelin.Parameter.dll).
            var candidates = assemblyName != null
                ? new[] { assemblyName }
                : Enumerable.Range(1, typeName.Count(c => c == '.'))
                    .Select(n => string.Join(".", typeName.Split('.').Take(n).ToArray())).Reverse().ToArray();
            foreach (string candidate in candidates)
            {
                Assembly assembly = GetAssemblyFromName(null, candidate);
                if (assembly != null)
                {
                    type = assembly.GetType(typeName, false);
                    if (type != null)
                        return type;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the loaded assembly with this simple name, or loads "name.dll" from location
        /// (the application base and this library's directory when location is empty). Null when
        /// there is none.
        /// </summary>
        public static Assembly GetAssemblyFromName(string location, string name)
        {
            if (string.IsNullOrEmpty(name))
                return null;

            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (string.Equals(assembly.GetName().Name, name, StringComparison.OrdinalIgnoreCase))
                    return assembly;
            }

            string[] directories = string.IsNullOrEmpty(location)
                ? new[] { AppDomain.CurrentDomain.BaseDirectory, Path.GetDirectoryName(typeof(AssemblyTool).Assembly.Location) }
                : new[] { location };

            foreach (string directory in directories)
            {
                if (string.IsNullOrEmpty(directory))
                    continue;
                string path = Path.Combine(directory, name + ".dll");
                if (File.Exists(path))
                {
                    try
                    {
                        return Assembly.LoadFrom(path);
                    }
                    catch (BadImageFormatException) { }
                    catch (FileLoadException) { }
                }
            }

            return null;
        }
    }
}

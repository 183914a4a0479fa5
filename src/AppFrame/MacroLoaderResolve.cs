using System;
using System.Linq;
using System.Reflection;

namespace Welvezo
{
    public partial class MacroLoader
    {
        /// <summary>
        /// Resolves an assembly requested in the macro domain from the assemblies already loaded there.
        /// </summary>
        /// <returns>Returns the loaded assembly with the requested name or NULL.</returns>
        static Assembly ExtDom_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            string name = new AssemblyName(args.Name).Name;
            return AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name == name);
        }
    }
}

// Stand-in for DevExpress: the skin registry. Skins are not drawn; registered skin assemblies are kept.
using System.Collections.Generic;
using System.Reflection;

namespace DevExpress.Skins
{
    public class SkinManager
    {
        private static readonly SkinManager _default = new SkinManager();
        private readonly List<Assembly> _assemblies = new List<Assembly>();

        public static SkinManager Default { get { return _default; } }

        public void RegisterAssembly(Assembly assembly)
        {
            if (assembly != null && !_assemblies.Contains(assembly)) _assemblies.Add(assembly);
        }
    }
}

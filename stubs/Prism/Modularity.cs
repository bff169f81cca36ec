// Stand-in for Prism's module catalog (Prism.Modularity), written from the calls the program
// makes: the bootstrapper holds a catalog and the program adds to it. No module is loaded.
using System.Collections.Generic;

namespace Prism.Modularity
{
    public class ModuleInfo
    {
        public string ModuleName { get; set; }

        public string ModuleType { get; set; }
    }

    public interface IModuleCatalog
    {
        IEnumerable<ModuleInfo> Modules { get; }

        IModuleCatalog AddModule(ModuleInfo moduleInfo);
    }

    public class ModuleCatalog : IModuleCatalog
    {
        private readonly List<ModuleInfo> modules = new List<ModuleInfo>();

        public IEnumerable<ModuleInfo> Modules
        {
            get { return modules; }
        }

        public IModuleCatalog AddModule(ModuleInfo moduleInfo)
        {
            if (moduleInfo != null)
            {
                modules.Add(moduleInfo);
            }

            return this;
        }
    }
}

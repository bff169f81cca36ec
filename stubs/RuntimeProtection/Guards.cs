// Stand-ins for the code protector's start-up calls the HM3 stat classes make in their constructors
// (RuntimeGuard, ModuleGuard, AssemblyInitializer .Initialize()): they protect nothing here and do nothing.
namespace RuntimeProtection
{
    public static class ModuleGuard
    {
        public static void Initialize()
        {
        }
    }
}

namespace SelvoLio
{
    public static class RuntimeGuard
    {
        public static void Initialize()
        {
        }
    }

    public static class AssemblyInitializer
    {
        public static void Initialize()
        {
        }
    }
}

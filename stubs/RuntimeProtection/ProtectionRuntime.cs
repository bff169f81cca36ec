// Stand-in for the code protector's runtime that the stat classes start with a call: it protects
// nothing here and does nothing.
namespace RuntimeProtection
{
    public static class ProtectionRuntime
    {
        public static void Initialize()
        {
        }
    }
}

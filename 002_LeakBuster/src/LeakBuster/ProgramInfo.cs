using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace LeakBuster
{
    public static class ProgramInfo
    {
        public static string AssemblyGuid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Returns an empty string when the entry assembly has no GuidAttribute; the
                // launcher uses this value as its single-instance key.
                object[] attributes = Assembly.GetEntryAssembly().GetCustomAttributes(typeof(GuidAttribute), false);
                if (attributes.Length == 0)
                {
                    return string.Empty;
                }
                return ((GuidAttribute)attributes[0]).Value;
            }
        }
    }
}
